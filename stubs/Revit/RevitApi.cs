// Stand-in for the Revit host, not the real product: only the API members that the two macro
// modules call, written from those calls, so that they build and run without Revit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual }

    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { }
    }
}

namespace Autodesk.Revit.DB.Macros
{
    public class AddInIdAttribute : Attribute
    {
        public AddInIdAttribute(string id) { }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.DB;

    public class Application
    {
        internal LanguageType UILanguage;

        public LanguageType Language { get; internal set; }

        public void SetUILanguage(LanguageType language) { UILanguage = language; }
    }
}

namespace Autodesk.Revit.DB
{
    public enum LanguageType { English_USA, French, Japanese, Chinese_Simplified }

    public class ElementId
    {
        internal readonly int Value;

        internal ElementId(int value) { Value = value; }
    }

    public class Element
    {
        public string Name { get; internal set; }

        public ElementId Id { get; internal set; }
    }

    public class Material : Element { }

    public class AppearanceAssetElement : Element { }

    public class Document
    {
        internal readonly List<Element> Elements = new List<Element>();
        internal bool InTransaction;

        public void Delete(ICollection<ElementId> ids)
        {
            if (!InTransaction)
                throw new InvalidOperationException("Delete needs a started transaction.");
            Elements.RemoveAll(e => ids.Any(id => id.Value == e.Id.Value));
        }
    }

    public class Transaction : IDisposable
    {
        private readonly Document document;
        private List<Element> before;

        public Transaction(Document document, string name) { this.document = document; }

        public void Start() { document.InTransaction = true; before = new List<Element>(document.Elements); }

        public void Commit() { document.InTransaction = false; before = null; }

        // Ending a transaction that was started and not committed rolls its changes back.
        public void Dispose()
        {
            if (before == null)
                return;
            document.Elements.Clear();
            document.Elements.AddRange(before);
            document.InTransaction = false;
            before = null;
        }
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> elements;

        public FilteredElementCollector(Document document) { elements = document.Elements; }

        public FilteredElementCollector OfClass(Type type)
        {
            elements = elements.Where(e => e.GetType() == type);
            return this;
        }

        public IEnumerator<Element> GetEnumerator() { return elements.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace Autodesk.Revit.UI
{
    using Autodesk.Revit.DB;

    public class UIDocument
    {
        internal UIDocument(Document document) { Document = document; }

        public Document Document { get; }
    }
}

namespace Autodesk.Revit.UI.Macros
{
    using Autodesk.Revit.ApplicationServices;

    public abstract class ApplicationEntryPoint
    {
        internal Application HostApplication;
        internal UIDocument HostDocument;

        public Application Application { get; private set; }

        public UIDocument ActiveUIDocument { get; private set; }

        protected abstract string PrimaryCookie { get; }

        // Binds the application and active document that the host handed the module.
        protected void Initialize()
        {
            Application = HostApplication;
            ActiveUIDocument = HostDocument;
        }

        protected internal virtual void FinishInitialization() { Initialize(); }

        protected internal virtual void OnShutdown() { }
    }
}

// Placeholders: the modules only name these namespaces in using lines.
namespace Autodesk.Revit.DB.Visual { public static class Placeholder { } }
namespace Autodesk.Revit.DB.Architecture { public static class Placeholder { } }
namespace Autodesk.Revit.DB.Analysis { public static class Placeholder { } }
namespace Autodesk.Revit.UI.Events { public static class Placeholder { } }
