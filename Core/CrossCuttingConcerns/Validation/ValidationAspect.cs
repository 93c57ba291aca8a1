namespace Core.CrossCuttingConcerns.Validation
{
    /// <summary>
    /// Names the validator of a method's argument. No interceptor is wired, so the attribute only
    /// documents the rule; managers that must validate call ValidationTool themselves.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ValidationAspect : Attribute
    {
        public ValidationAspect(Type validatorType)
        {
            ValidatorType = validatorType;
        }

        public Type ValidatorType { get; }

        public int Priority { get; set; }
    }
}
