/*
 * Revit macro that finds every Material and AppearanceAssetElement in the active document whose
 * name is exactly "Standard", shows how many were found, and deletes them all in one manual
 * transaction. The rest of the class wires up the macro's lifecycle. Initialization attaches the
 * empty Module_Startup and Module_Shutdown handlers and then raises Startup. Shutdown raises its
 * event before handing control back to the base class.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.Attributes;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace DeleteStandardMaterials2025
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.DB.Macros.AddInId("AA758BF5-7D8D-4858-A089-1CBAFF2255A5")]
    public sealed class ThisApplication : Autodesk.Revit.UI.Macros.ApplicationEntryPoint
    {
        private void Module_Startup(object sender, EventArgs e)
        {
        }

        private void Module_Shutdown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both element kinds are gathered into one ID list so a single Delete call removes them
        /// together. The message box only has an OK button, so deletion always follows once it is
        /// closed.
        /// </summary>
        public void Execute()
        {
            Document doc = this.ActiveUIDocument.Document;
            
            ICollection<ElementId> collection = new Collection<ElementId>();
            foreach (Element item in (new FilteredElementCollector(doc)).OfClass(typeof(Material)))
            {
                // The comparison is exact and case-sensitive, so names like "standard" or
                // "Standard 2" are not collected.
                if (item.Name == "Standard")
                {
                    collection.Add(item.Id);
                }
            }

            foreach (Element item in (new FilteredElementCollector(doc)).OfClass(typeof(AppearanceAssetElement)))
            {
                if (item.Name == "Standard")
                {
                    collection.Add(item.Id);
                }
            }

            // Count() here is the LINQ extension over the ICollection. It reports the combined
            // number of matching materials and appearance assets.
            MessageBox.Show(collection.Count().ToString());


            // The class is marked TransactionMode.Manual, so the model change must be wrapped in a
            // transaction that is started and committed here.
            using (Transaction transaction = new Transaction(doc,"Delete Standard Materials"))
            {
                transaction.Start();
                doc.Delete(collection);
                transaction.Commit();
            }

        }
        #region Implementation of ApplicationEntryPoint

        /// <summary>
        /// Event to initialize / register the user interface.
        /// </summary>
        public event EventHandler Startup;

        /// <summary>
        /// Event handler that raised once the application closes.
        /// </summary>
        public event EventHandler Shutdown;

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(Module_Startup);
            this.Shutdown += new System.EventHandler(Module_Shutdown);

        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        private void OnStartup()
        {


        }


        #region Override of ApplicationEntryPoint functions

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            // Handlers are attached by InternalStartup before Startup is raised, so Module_Startup
            // receives that event.
            base.FinishInitialization();
            this.OnStartup();

            // Connect internal startup routine
            this.InternalStartup();

            if (null != this.Startup)
            {
                this.Startup(this, System.EventArgs.Empty);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            // Subscribers are notified before the base shutdown runs.
            if (null != this.Shutdown)
            {
                this.Shutdown(this, System.EventArgs.Empty);
            }
            base.OnShutdown();
        }


        [System.Diagnostics.DebuggerNonUserCode()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override string PrimaryCookie
        {
            get
            {
                return "ThisApplication";
            }
        }

        #endregion

        #endregion

    }
}
