using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class ConfigurationDescription
    {
        /// <summary>
        /// Each text is an EditModeString rather than a plain string, so equality is decided by
        /// EditModeString.Compare and not by string comparison.
        /// </summary>
        private EditModeString reportTitle;                     // Report Title String  
        private EditModeString additionalInformation1;          // Additional Information Element 1   
        private EditModeString additionalInformation2;          // Additional Information Element 2  
        private EditModeString additionalInformation3;          // Additional Information Element 3   
        private EditModeString additionalInformation4;          // Additional Information Element 4  
        private EditModeString additionalInformation5;          // Additional Information Element 5   
        private EditModeString additionalInformation6;          // Additional Information Element 6  
        private EditModeString additionalInformation7;          // Additional Information Element 7   
        private EditModeString additionalInformation8;          // Additional Information Element 8

        private EditModeString filename;                        // Save Filename String

        public ConfigurationDescription()
        {
            this.reportTitle = new EditModeString();
            this.filename = new EditModeString();
            this.additionalInformation1 = new EditModeString();
            this.additionalInformation2 = new EditModeString();
            this.additionalInformation3 = new EditModeString();
            this.additionalInformation4 = new EditModeString();
            this.additionalInformation5 = new EditModeString();
            this.additionalInformation6 = new EditModeString();
            this.additionalInformation7 = new EditModeString();
            this.additionalInformation8 = new EditModeString();

            // Runs only after all ten wrappers exist; setting Text on a wrapper that was not yet
            // created would throw. Because the title and the file name get the same default, two
            // freshly built descriptions match field by field.
            this.reportTitle.Text = "LIBERO PDF Report";
            this.filename.Text = "LIBERO PDF Report";
            // The eight information lines start as empty strings rather than null, so each has a
            // defined Text from the start.
            this.additionalInformation1.Text = string.Empty;
            this.additionalInformation2.Text = string.Empty;
            this.additionalInformation3.Text = string.Empty;
            this.additionalInformation4.Text = string.Empty;
            this.additionalInformation5.Text = string.Empty;
            this.additionalInformation6.Text = string.Empty;
            this.additionalInformation7.Text = string.Empty;
            this.additionalInformation8.Text = string.Empty;
        }

        /// <summary>
        /// Each setter replaces the whole wrapper object. Assigning null here makes a later Compare
        /// throw when it reaches this field, on either side of the comparison.
        /// </summary>
        public EditModeString ReportTitle
        {
            get { return this.reportTitle; }
            set { this.reportTitle = value; }
        }

        public EditModeString AdditionalInformation1
        {
            get { return this.additionalInformation1; }
            set { this.additionalInformation1 = value; }
        }

        public EditModeString AdditionalInformation2
        {
            get { return this.additionalInformation2; }
            set { this.additionalInformation2 = value; }
        }

        public EditModeString AdditionalInformation3
        {
            get { return this.additionalInformation3; }
            set { this.additionalInformation3 = value; }
        }

        public EditModeString AdditionalInformation4
        {
            get { return this.additionalInformation4; }
            set { this.additionalInformation4 = value; }
        }

        public EditModeString AdditionalInformation5
        {
            get { return this.additionalInformation5; }
            set { this.additionalInformation5 = value; }
        }

        public EditModeString AdditionalInformation6
        {
            get { return this.additionalInformation6; }
            set { this.additionalInformation6 = value; }
        }

        public EditModeString AdditionalInformation7
        {
            get { return this.additionalInformation7; }
            set { this.additionalInformation7 = value; }
        }

        public EditModeString AdditionalInformation8
        {
            get { return this.additionalInformation8; }
            set { this.additionalInformation8 = value; }
        }

        public EditModeString Filename
        {
            get { return this.filename; }
            set { this.filename = value; }
        }

        public bool Compare(ConfigurationDescription DataToCompare)
        {
            if (!this.ReportTitle.Compare(DataToCompare.ReportTitle))
            {
                return false;
            }
		    // The file name is checked directly after the title and ahead of the information
		    // lines, so a file name difference stops the comparison before any line is examined.
		    if (!this.Filename.Compare(DataToCompare.Filename))
            {
                return false;
            }
		    if (!this.AdditionalInformation1.Compare(DataToCompare.AdditionalInformation1))
            {
                return false;
            }
		    if (!this.AdditionalInformation2.Compare(DataToCompare.AdditionalInformation2))
            {
                return false;
            }
		    if (!this.AdditionalInformation3.Compare(DataToCompare.AdditionalInformation3))
            {
                return false;
            }
		    if (!this.AdditionalInformation4.Compare(DataToCompare.AdditionalInformation4))
            {
                return false;
            }
		    if (!this.AdditionalInformation5.Compare(DataToCompare.AdditionalInformation5))
            {
                return false;
            }
		    if (!this.AdditionalInformation6.Compare(DataToCompare.AdditionalInformation6))
            {
                return false;
            }
		    if (!this.AdditionalInformation7.Compare(DataToCompare.AdditionalInformation7))
            {
                return false;
            }
		    if (!this.AdditionalInformation8.Compare(DataToCompare.AdditionalInformation8))
            {
                return false;
            }
            return true;
        }
    }
}
