/*
 * Sets up the macro application once Revit finishes initializing, then notifies subscribers.
 * FinishInitialization first calls Initialize, then sets the UI language from the application's
 * language, and finally raises Startup. OnShutdown raises Shutdown, and Execute does nothing.
 */
#pragma warning disable 1591

namespace DeleteStandardMaterials2025
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Visual;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Events;
    using Microsoft.Win32;

    public sealed class ThisApplication : Autodesk.Revit.UI.Macros.ApplicationEntryPoint
    {
        /// <summary>
        /// The body is empty, so calling Execute has no effect.
        /// </summary>
        public void Execute()
        {
        }

        /// <summary>
        /// Called when Revit has finishing starting.
        /// </summary>
        public event EventHandler Startup;

        /// <summary>
        /// Called for confirmation that Revit is shutting down.
        /// </summary>
        public event EventHandler Shutdown;

        /// <summary>
        /// Implements the entry point for the VBA module
        /// Note that invocation of this OnStartup method exactly corresponds to the Application.Startup event.
        /// </summary>
        /// 
        [DebuggerNonUserCode(), EditorBrowsable(EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            // This runs before the language is chosen and before Startup is raised, so Startup
            // handlers run only after Initialize has returned.
            this.Initialize();

            // Note that Revit does not set the UI language for API applications to match the localized version of the product.
            // These occur in case of English text on Simplified Chinese version of Revit, and vice versa.
            // It's advisable to always set the current UI language up front in your application, to avoid
            // confusing the user with a mix of English and Chinese text in your dialogs:
            switch (this.Application.Language)
            {
                // Only Simplified Chinese keeps its own setting; every other language, for example
                // French or Japanese, falls to the default branch and gets US English.
                case LanguageType.Chinese_Simplified:
                    this.Application.SetUILanguage(LanguageType.Chinese_Simplified);
                    break;
                default:
                    this.Application.SetUILanguage(LanguageType.English_USA);
                    break;
            }

            // The null check skips raising the event when no handler is subscribed, because
            // invoking a null delegate would throw a NullReferenceException.
            if (this.Startup != null)
            {
                this.Startup(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Called just before the VBA module is shut down.
        /// Note that invocation of this OnShutdown method exactly corresponds to the Application.Shutdown event.
        /// </summary>
        [DebuggerNonUserCode(), EditorBrowsable(EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            // This uses the same guard as Startup, so a shutdown with no Shutdown subscribers does
            // nothing.
            if (this.Shutdown != null)
            {
                this.Shutdown(this, EventArgs.Empty);
            }
        }

        [DebuggerNonUserCode(), EditorBrowsable(EditorBrowsableState.Never)]
        protected override string PrimaryCookie
        {
            get
            {
                return "Macros - DeleteStandardMaterials2025 (3754a701-9700-46bf-8f5b-939253141b93)";
            }
        }


    }
}
