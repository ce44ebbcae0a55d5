/*
 * Holds a text value paired with an edit mode whose enum offers only Edit. Compare treats two
 * instances as equal when both the text (by string value) and the mode match.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class EditModeString
    {
        public enum EditModeEnum
        {
            Edit = 0
        }


        // variables
        private string text;
        private EditModeEnum editMode;

        // functions
        public EditModeString()
        {
            text = String.Empty;
            editMode = EditModeEnum.Edit;
        }

        // properties
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public EditModeEnum EditMode
        {
            get { return editMode; }
            set { editMode = value; }
        }


        // methods
        public bool Compare(EditModeString DataToCompare)
        {
            // DataToCompare must not be null. Two null Text values count as equal.
            if (Text != DataToCompare.Text) { return false; }
            if (EditMode != DataToCompare.EditMode) { return false; }

            return true;
        }
    }
}
