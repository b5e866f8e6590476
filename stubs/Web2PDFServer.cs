// Stands in for the Web2PDF COM server on a machine without COM: it renders nothing, and a
// document's pages are the web addresses it was given.
namespace Web2PDFStubs
{
    using AcrobatWeb2PDF;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Takes the place of the server that new CWeb2PDF() starts on Windows.
    /// </summary>
    public class Web2PDFServer : CWeb2PDF
    {
        /// <summary>
        /// The module path and items of the server's context menu, as UpdateIEContextMenu last set
        /// them.
        /// </summary>
        public string ContextMenuModule { get; private set; }

        public ContextMenuItem[] ContextMenuItems { get; private set; }

        public object NewDocument(object pClient, object pDocument)
        {
            return this.NewDocumentWithBase(pClient, pDocument, null);
        }

        /// <summary>
        /// The pages are the lines of the file, as Web2PDFStatus.Save writes them; a missing file
        /// throws, as the server's error result would.
        /// </summary>
        public object LoadDocument(object pClient, string documentPath)
        {
            return new Web2PDFStatus(File.ReadAllLines(documentPath));
        }

        public int GetVersion()
        {
            return (int) IWeb2PDFVersion.IWeb2PDFVersion_Version1;
        }

        public object NewDocumentWithBase(object pClient, object pDocument, string basePath)
        {
            Web2PDFStatus status = new Web2PDFStatus();
            status.AppendWithBase(pClient, pDocument, basePath);
            return status;
        }

        public object GetGlobalConversionParams()
        {
            return new ConversionParams();
        }

        public object NewDocumentWithBaseAndParams(object pClient, object pDocument, string basePath, object pGlobalParams)
        {
            return this.NewDocumentWithBase(pClient, pDocument, basePath);
        }

        /// <summary>
        /// No dialog opens here: the copy comes back as a user who accepts the suggested name
        /// would leave it.
        /// </summary>
        public SaveFileDialogExtraData ShowSaveFileDialog(ref SaveFileDialogExtraData inputExtraData)
        {
            SaveFileDialogExtraData result = inputExtraData;
            result.path = Path.Combine(inputExtraData.directory, inputExtraData.fileTitle + inputExtraData.extension);
            return result;
        }

        /// <summary>
        /// False when the file cannot be made because its folder is missing.
        /// </summary>
        public bool CreateFileIfRequired(string filePath)
        {
            if (!File.Exists(filePath) && Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filePath))))
            {
                File.Create(filePath).Dispose();
            }
            return File.Exists(filePath);
        }

        public void UpdateIEContextMenu(string moduleFullPath, int numItemsToAdd, ContextMenuItem[] contextMenuItemsToAdd)
        {
            this.ContextMenuModule = moduleFullPath;
            this.ContextMenuItems = contextMenuItemsToAdd.Take(numItemsToAdd).ToArray();
        }
    }
}
