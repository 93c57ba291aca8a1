/*
 * FluentValidation rules for a person and for the company, department and block records it refers
 * to, with each failure reported under a Turkish display name. Required fields use NotEmpty, which
 * fails on null, empty or whitespace strings and on a value type's default, such as 0 for an ID.
 */
using Entities.Concrete;
using Entities.Tools;
using FluentValidation;

namespace Business.ValidationRules
{
    public class PersonValidator : AbstractValidator<Person>
    {
        public PersonValidator()
        {
            // OverridePropertyName applies to the whole rule and WithMessage to the last validator
            // in the chain, so their order in these chains does not change the output.
            RuleFor(x => x.PersonTypeID).NotEmpty().OverridePropertyName("Kullanıcı Tipi").WithMessage(Messages.NotNull);
            RuleFor(x => x.FirstName).NotEmpty().WithMessage(Messages.NotNull).OverridePropertyName("Adı");
            RuleFor(x => x.LastName).NotEmpty().WithMessage(Messages.NotNull).OverridePropertyName("Soyadı");
            // Identity number and email are optional: MaximumLength lets null pass and rejects
            // only longer strings, and the email format is not checked.
            RuleFor(x => x.IdentityNumber).MaximumLength(100).OverridePropertyName("Kimlik");
            RuleFor(x => x.Email).MaximumLength(50).OverridePropertyName("Email");
            RuleFor(x => x.PersonCompanyID).NotEmpty().WithMessage(Messages.NotNull).OverridePropertyName("Firma");
            RuleFor(x => x.PersonDepartmentID).NotEmpty().WithMessage(Messages.NotNull).OverridePropertyName("Departman");
            RuleFor(x => x.TagId).NotEmpty().WithMessage(Messages.NotNull).OverridePropertyName("Etiket");
            // The access group is read from the nested person setting, not from the person itself;
            // a missing setting counts as no group.
            RuleFor(x => x.Valtelix_PersonSetting == null ? 0 : x.Valtelix_PersonSetting.AccessGroupId).NotEmpty().WithMessage(Messages.NotNull).OverridePropertyName("Geçiş Grubu");
        }
    }

    /// <summary>
    /// The company, department and block validators each require only a non-empty Name.
    /// </summary>
    public class PersonCompanyValidator : AbstractValidator<PersonCompany>
    {
        public PersonCompanyValidator()
        {

            RuleFor(d => d.Name).NotEmpty().OverridePropertyName("Adı").WithMessage(Messages.NotNull);


        }
    }

    public class PersonDepartmentValidator : AbstractValidator<PersonDepartment>
    {
        public PersonDepartmentValidator()
        {

            RuleFor(d => d.Name).NotEmpty().OverridePropertyName("Adı").WithMessage(Messages.NotNull);


        }
    }

    public class PersonBlockValidator : AbstractValidator<PersonBlock>
    {
        public PersonBlockValidator()
        {

            RuleFor(d => d.Name).NotEmpty().OverridePropertyName("Adı").WithMessage(Messages.NotNull);


        }
    }
}
