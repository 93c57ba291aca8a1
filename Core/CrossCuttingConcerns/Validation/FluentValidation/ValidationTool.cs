using FluentValidation;

namespace Core.CrossCuttingConcerns.Validation.FluentValidation
{
    public static class ValidationTool
    {
        /// <summary>
        /// Throws a ValidationException that carries every failure when the entity is invalid.
        /// Callers ignore the outcome otherwise.
        /// </summary>
        public static void Validate(IValidator validator, object entity)
        {
            var result = validator.Validate(new ValidationContext<object>(entity));
            if (!result.IsValid)
            {
                throw new ValidationException(result.Errors);
            }
        }
    }
}
