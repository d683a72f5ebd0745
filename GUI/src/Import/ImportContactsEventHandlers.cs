/*
 * Delegate types for handlers that receive either a file's raw lines or a table to show in the
 * wizard.
 */
namespace GUI.Import
{
    using System.Collections.Generic;
    using System.Data;

    public class ImportContactsEventHandlers
    {
        public delegate void ShowWizard(List<string> fromFile);

        public delegate void ShowWizardFromDataTable(DataTable fromTable);
    }
}
