using System.Data.Services.Client;
using System.ComponentModel;
using System.Data.Services.Common;

/// <summary>
/// There are no comments for NorConnect.Midavia.Company in the schema.
/// </summary>
namespace NorConnect.Midavia
{
    /// <summary>
    /// There are no comments for NorConnect.Midavia.Company in the schema.
    /// </summary>
    [DataServiceKey("Name")]
    [EntitySet("Company")]
    public class Company: INotifyPropertyChanged
    {
        /// <summary>
        /// Create a new Company object.
        /// </summary>
        /// <param name="name">Initial value of Name.</param>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public static Company CreateCompany(string name)
        {
            Company company = new Company();
            company.Name = name;
            return company;
        }
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
                this.OnPropertyChanged("Name");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private string _Name;
        /// <summary>
        /// There are no comments for GLAccountData in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<GLAccountData> GLAccountData
        {
            get
            {
                return this._GLAccountData;
            }
            set
            {
                this._GLAccountData = value;
                this.OnPropertyChanged("GLAccountData");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<GLAccountData> _GLAccountData = new DataServiceCollection<GLAccountData>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for KPI in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<KPI> KPI
        {
            get
            {
                return this._KPI;
            }
            set
            {
                this._KPI = value;
                this.OnPropertyChanged("KPI");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<KPI> _KPI = new DataServiceCollection<KPI>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for CompanyInformation in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<CompanyInformation> CompanyInformation
        {
            get
            {
                return this._CompanyInformation;
            }
            set
            {
                this._CompanyInformation = value;
                this.OnPropertyChanged("CompanyInformation");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<CompanyInformation> _CompanyInformation = new DataServiceCollection<CompanyInformation>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for GLEntryData in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<GLEntryData> GLEntryData
        {
            get
            {
                return this._GLEntryData;
            }
            set
            {
                this._GLEntryData = value;
                this.OnPropertyChanged("GLEntryData");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<GLEntryData> _GLEntryData = new DataServiceCollection<GLEntryData>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for KPILanguage in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public DataServiceCollection<KPILanguage> KPILanguage
        {
            get
            {
                return this._KPILanguage;
            }
            set
            {
                this._KPILanguage = value;
                this.OnPropertyChanged("KPILanguage");
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        private DataServiceCollection<KPILanguage> _KPILanguage = new DataServiceCollection<KPILanguage>(null, TrackingMode.None);
        /// <summary>
        /// There are no comments for PropertyChanged in the schema.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This method is called when a property value in the object is changed.
        /// </summary>
        /// <param name="property">The name of the property that was changed.</param>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Services.Design", "1.0.0")]
        protected virtual void OnPropertyChanged(string property)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
