namespace Business.BusinessAspects
{
    /// <summary>
    /// Names the role a method requires. No interceptor is wired, so it has no effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SecuredOperation : Attribute
    {
        public SecuredOperation(string roles)
        {
            Roles = roles;
        }

        public string Roles { get; }
    }
}
