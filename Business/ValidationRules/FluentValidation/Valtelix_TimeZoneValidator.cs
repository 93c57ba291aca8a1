using Entities.Concrete;
using Entities.Tools;
using FluentValidation;

namespace Business.ValidationRules.FluentValidation
{
    /// <summary>
    /// A time zone needs a name that fits its column and one of the eight plan types that have an
    /// editor. No is assigned by the manager, so it is not checked here.
    /// </summary>
    public class Valtelix_TimeZoneValidator : AbstractValidator<Valtelix_TimeZone>
    {
        public Valtelix_TimeZoneValidator()
        {
            RuleFor(x => x.Name).NotEmpty().WithMessage(Messages.NotNull).MaximumLength(50).OverridePropertyName("Adı");
            RuleFor(x => x.Plan).InclusiveBetween(1, 8).OverridePropertyName("Plan");
        }
    }
}
