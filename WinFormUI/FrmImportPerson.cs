using Business.Abstract;
using Business.DependencyResolvers.Autofac;
using Core.Tools;
using Core.Utilities.Results;
using Entities.ComplexTypes.Persons;
using Entities.Concrete;
using MiniExcelLibs;
using WinFormUI.Utilities;

namespace WinFormUI
{
    /// <summary>
    /// Reads persons from an .xlsx file, shows them and imports them with
    /// IPersonService.ImportFromExcel. The header row names the columns as Person and PersonImport
    /// name their members: FirstName, LastName, IdentityNumber, TagId, Plate and the other text
    /// members of Person, then CompanyName, DepartmentName, BlockName and AccessGroupId.
    /// </summary>
    public partial class FrmImportPerson : Form
    {
        private readonly IPersonService _personService;
        private List<PersonImport> _persons = new List<PersonImport>();

        public delegate void GridViewPersonFillHandler();
        /// <summary>
        /// Raised after every import, so the person screen reloads its grid. Rows saved before a
        /// failing row stay saved, so it is raised on failure too.
        /// </summary>
        public static event GridViewPersonFillHandler GridViewPersonFill;

        public FrmImportPerson()
        {
            InitializeComponent();
            _personService = InstanceFactoryAutofac.GetInstance<IPersonService>();
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                _persons = MiniExcel.Query(dialog.FileName, true).Cast<IDictionary<string, object>>().Select(ToPersonImport).ToList();
            }

            gridPerson.DataSource = _persons.Select(x => new
            {
                x.Person.IdentityNumber, x.Person.FirstName, x.Person.LastName, x.Person.TagId, x.Person.Plate,
                x.CompanyName, x.DepartmentName, x.BlockName, x.AccessGroupId
            }).ToList();
        }

        private async void btnImport_Click(object sender, EventArgs e)
        {
            if (_persons.Count == 0) return;
            IResult result = await _personService.ImportFromExcel(_persons);
            if (result.Success) ControlToolHelper.SuccessMessageBox(result.Message);
            else ControlToolHelper.ErrorMessageBox(result.Message, "Hata!");
            GridViewPersonFill?.Invoke();
        }

        /// <summary>
        /// A cell under the name of a text member of Person fills that member; the other columns
        /// fill PersonImport's own members. An empty cell leaves its member null (or 0).
        /// </summary>
        public static PersonImport ToPersonImport(IDictionary<string, object> row)
        {
            // A new person is a member (type 1), as on the person form; without a type the row
            // is saved but drops out of every person list.
            Person person = new Person { PersonTypeID = 1 };
            foreach (KeyValuePair<string, object> cell in row)
            {
                var property = typeof(Person).GetProperty(cell.Key);
                if (property != null && property.PropertyType == typeof(string)) property.SetValue(person, cell.Value?.ToString());
            }

            string Cell(string column) => row.TryGetValue(column, out object value) ? value?.ToString() : null;
            return new PersonImport
            {
                Person = person,
                CompanyName = Cell(nameof(PersonImport.CompanyName)),
                DepartmentName = Cell(nameof(PersonImport.DepartmentName)),
                BlockName = Cell(nameof(PersonImport.BlockName)),
                AccessGroupId = Cell(nameof(PersonImport.AccessGroupId)).ToInt()
            };
        }
    }
}
