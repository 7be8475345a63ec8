using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using Newtonsoft.Json;
using System.CodeDom.Compiler;

namespace SelmeTor.DaldaTia
{
    /// <summary>
    /// SOAP service profile info request
    /// </summary>
    [GeneratedCode("System.Xml", "2.0.50727.3082")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.daldatia.com/daldatia")]
    public partial class ServiceProfileInfo
    {

        private string divisionNameField;
        private string costCenterNameField;
        private string projectNameField;
        private string officeNameField;
        private string employeeNameField;
        private string levelNameField;

        public string DivisionName
        {
            get
            {
                return this.divisionNameField;
            }
            set
            {
                this.divisionNameField = value;
            }
        }

        public string CostCenterName
        {
            get
            {
                return this.costCenterNameField;
            }
            set
            {
                this.costCenterNameField = value;
            }
        }

        public string ProjectName
        {
            get
            {
                return this.projectNameField;
            }
            set
            {
                this.projectNameField = value;
            }
        }

        public string OfficeName
        {
            get
            {
                return this.officeNameField;
            }
            set
            {
                this.officeNameField = value;
            }
        }

        public string EmployeeName
        {
            get
            {
                return this.employeeNameField;
            }
            set
            {
                this.employeeNameField = value;
            }
        }

        public string LevelName
        {
            get
            {
                return this.levelNameField;
            }
            set
            {
                this.levelNameField = value;
            }
        }
    }
}
