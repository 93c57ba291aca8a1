namespace Core.Aspects.Autofac.Transaction
{
    /// <summary>
    /// Marks a method meant to run in one transaction. No interceptor is wired, so it has no effect
    /// at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TransactionScopeAspectAsync : Attribute
    {
    }
}
