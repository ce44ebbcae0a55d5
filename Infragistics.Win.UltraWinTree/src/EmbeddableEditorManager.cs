/*
 * Chooses the editor for a tree column's cells and keeps one instance of each editor kind.
 * GetEditor checks the column's DataType against a fixed order of types and falls back to a combo
 * or text editor. Each editor property creates its instance on first read and returns that same
 * instance afterwards, so every column resolving to the same kind shares one editor. OnDispose
 * disposes only the instances that were created and clears their fields, so a later property read
 * builds a new one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;



namespace Infragistics.Win.UltraWinTree
{
    // Re-implement the support for the embeddable editors similar to grid
    // as well as Windows forms.
    // Added a new class EmbeddableEditorManager.
    //
    // ------------------------------------------------------------------------------
    internal class EmbeddableEditorManager
    {
        #region Private Vars

        private UltraTreeColumnSettings columnSettings = null;

        /// <summary>
        /// Each editor field stays null until its property is first read; null tells OnDispose
        /// there is nothing to release.
        /// </summary>
        private EditorWithText editorWithText = null;
        private EditorWithCombo editorWithCombo = null;
        private DateTimeEditor dateTimeEditor = null;
        private CheckEditor checkEditor = null;
        private ColorPickerEditor colorPickerEditor = null;

        private EmbeddableImageRenderer imageRenderer = null;

        #endregion // Private Vars

        internal EmbeddableEditorManager( UltraTreeColumnSettings columnSettings )
        {
            this.columnSettings = columnSettings;
        }

        /// <summary>
        /// Every field is checked before disposal, so this works when only some editors were
        /// created, and a second call finds all fields null and does nothing.
        /// </summary>
        internal void OnDispose( )
        {
            if ( null != this.editorWithText )
            {
                this.editorWithText.Dispose( );
                this.editorWithText = null;
            }

            if ( null != this.editorWithCombo )
            {
                this.editorWithCombo.Dispose( );
                this.editorWithCombo = null;
            }

            if ( null != this.dateTimeEditor )
            {
                this.dateTimeEditor.Dispose( );
                this.dateTimeEditor = null;
            }

            if ( null != this.checkEditor )
            {
                this.checkEditor.Dispose( );
                this.checkEditor = null;
            }

            if ( null != this.colorPickerEditor )
            {
                this.colorPickerEditor.Dispose( );
                this.colorPickerEditor = null;
            }

            if ( null != this.imageRenderer )
            {
                this.imageRenderer.Dispose( );
                this.imageRenderer = null;
            }
        }
        
        public EmbeddableEditorBase GetEditor( UltraTreeNodeColumn column )
        {
            // If the specified column is null, then throw an exception.
            //
            if ( null == column )
                throw new ArgumentNullException( "column" );

            // Get the data type of the column.
            //
            EmbeddableEditorBase editor = null;
            // The type checks below run in order and the first match wins; a type none of them
            // matches leaves editor null for the fallback.
            Type type = column.DataType;

            // Comparison is by exact type, so a column typed as nullable DateTime does not match
            // here and falls through to the fallback.
            if ( typeof( DateTime ) == type )
            {
                editor = this.DateTimeEditor;
            }
            else if ( typeof( Color ) == type )
            {
                editor = this.ColorPickerEditor;
            }
            else if ( typeof( bool ) == type || typeof( CheckState ) == type )
            {
                editor = this.CheckEditor;
            }
            else if ( typeof( Image ) == type || type.IsSubclassOf( typeof( Image ) ) )
            {
                editor = this.ImageRenderer;
            }
            
            // For example, a string column with a ValueList gets the combo editor and the same
            // column without one gets the text editor.
            if ( null == editor )
            {
                // If the value list is not null, then return comobo editor.
                //
                if ( null != column.ValueList )
                {
                    editor = this.EditorWithCombo;
                }
                else
                {
                    editor = this.EditorWithText;
                }
            }

            return editor;
        }

        public EditorWithText EditorWithText
        {
            get
            {
                if ( null == this.editorWithText )
                {
                    this.editorWithText = new EditorWithText( );
                }
                return this.editorWithText;
            }
        }
        
        public EditorWithCombo EditorWithCombo
        {
            get
            {
                if ( null == this.editorWithCombo )
                {
                    this.editorWithCombo = new EditorWithCombo( );
                }
                return this.editorWithCombo;
            }
        }
        
        public DateTimeEditor DateTimeEditor
        {
            get
            {
                if ( null == this.dateTimeEditor )
                {
                    this.dateTimeEditor = new DateTimeEditor( );
                }
                return this.dateTimeEditor;
            }
        }
        
        public CheckEditor CheckEditor
        {
            get
            {
                if ( null == this.checkEditor )
                {
                    this.checkEditor = new CheckEditor( );
                    // The alignment is set only when the editor is created; since the instance is
                    // shared, any later change to it affects every check column.
                    this.checkEditor.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }
                return this.checkEditor;
            }
        }
        
        public ColorPickerEditor ColorPickerEditor
        {
            get
            {
                if ( null == this.colorPickerEditor )
                {
                    this.colorPickerEditor = new ColorPickerEditor( );
                }
                return this.colorPickerEditor;
            }
        }

        // Added support for displaying Images in the cells of the tree control.
        // This includes both Bitmap and Image objects.
        //
        public EmbeddableImageRenderer ImageRenderer
        {
            get
            {
                // Created on first read like the editors above, and disposed by OnDispose with
                // them.
                if ( null == this.imageRenderer )
                    this.imageRenderer = new EmbeddableImageRenderer( );
                return this.imageRenderer;
            }
        }
    }

    // ------------------------------------------------------------------------------
}
