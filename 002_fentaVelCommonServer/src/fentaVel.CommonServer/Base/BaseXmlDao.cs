/*
 * Base class for data-access classes that keep their data in one XML file whose path is fixed at
 * construction. A derived class calls GetDocumentAndRootNode to get the loaded document and its
 * checked root element, changes the tree, and passes the document to SaveDocumentContent, which
 * writes it back to the same path. Before loading, a missing file is created with a root element
 * supplied by CreateRootNodeForNewFile. Every failure while creating, loading, checking the root
 * or saving is logged and rethrown as an ExporterException carrying an error code that the derived
 * class provides.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Linq;

using prilaTor.Extensions;
using prilaTor.Helper;
using fentaVel.Common.Exceptions;
using fentaVel.CommonServer.Logging;

namespace fentaVel.CommonServer.Base
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseXmlDao
    {
        protected BaseXmlDao(FileInfo file, ILoggerFacade logger)
        {
            if (file == null)
            {
                throw new ArgumentException(nameof(file));
            }

            // Only the path string is kept, so each later access checks the file system again
            // instead of relying on this FileInfo.
            FilePath = file.FullName;

            if (logger == null)
            {
                throw new ArgumentException(nameof(logger));
            }

            Logger = logger;
        }

        private string FilePath { get; }

        private ILoggerFacade Logger { get; }

        /// <summary>
        /// Returns at once when the file exists; otherwise it writes a new document that contains
        /// only the derived class's root node.
        /// </summary>
        private void CreateFileIfAbsent()
        {
            if (File.Exists(FilePath))
            {
                return;
            }

            if (Logger.IsWarnEnabled)
            {
                Logger.Warn("file " + FilePath + " is not present. trying to create");
            }

            try
            {
                XDocument document = XmlHelper.NewXDocument;
                document.Add(CreateRootNodeForNewFile());
                document.SaveXml(FilePath);

                if (Logger.IsInfoEnabled)
                {
                    Logger.Info("created file " + FilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("BaseXmlDao#CreateFileIfAbsent: " + ex.Message, ex);
                // The full exception is logged here; the exception that is rethrown carries only
                // its message.
                throw new ExporterException(true, CreateFileIfAbsentErrorCode, ex.Message);
            }
        }

        protected abstract string RootNodeName { get; }

        // create the root node element for the actual document element
        protected abstract XElement CreateRootNodeForNewFile();

        protected void GetDocumentAndRootNode(out XDocument document, out XElement rootNode)
        {
            // In C# out parameters must be assigned before the method exits; setting them first
            // also leaves both null on the paths that throw.
            document = null;
            rootNode = null;

            CreateFileIfAbsent();

            try
            {
                document = XDocument.Load(FilePath);
            }
            catch (Exception ex)
            {
                Logger.Error("BaseXmlDao#GetDocumentAndRootNode: " + ex.Message, ex);
                throw new ExporterException(true, LoadDocumentErrorCode, ex.Message);
            }

            rootNode = document.Root;
            // The root must exist and its local name must equal RootNodeName exactly,
            // case-sensitive and ignoring any namespace: a root named Items fails when
            // RootNodeName is "items".
            if (rootNode != null && rootNode.Name.LocalName.Equals(RootNodeName))
            {
                return;
            }

            // Reset so the out value is null whenever this error is thrown.
            rootNode = null;
            Logger.Error("BaseXmlDao#GetDocumentAndRootNode: rootNode is null or not present");
            throw new ExporterException(true, RootNodeNullOrNotFoundErrorCode);
        }

        protected void SaveDocumentContent(XDocument document)
        {
            try
            {
                document.SaveXml(FilePath);
            }
            catch (Exception ex)
            {
                Logger.Error("BaseXmlDao#SaveDocumentContent: error saving file " + FilePath + ": " + ex.Message, ex);
                throw new ExporterException(true, SaveDocumentErrorCode, ex.Message);
            }
        }

        /// <summary>
        /// Each store supplies its own codes, so an error shows which file operation failed.
        /// </summary>
        protected abstract ExceptionErrorCodes CreateFileIfAbsentErrorCode { get; }

        protected abstract ExceptionErrorCodes LoadDocumentErrorCode { get; }

        protected abstract ExceptionErrorCodes RootNodeNullOrNotFoundErrorCode { get; }

        protected abstract ExceptionErrorCodes SaveDocumentErrorCode { get; }
    }
}
