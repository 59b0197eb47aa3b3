/*
 * Describes a failed archive file operation; the constructor stores its details and Message
 * rebuilds one sentence from them on each read.
 */
using System;

namespace AlneDex.Archive.Client.Exceptions
{
    public class ArchiveClientException : Exception
    {
        private string _fileName;
        private string _location;
        private string _filePath;
        private string _operation;
        private DateTime _dateOccurred;
        private long? _objectId;
        private string _validationEndpoint;

        public string FileName { get { return _fileName; } }
        public string Location { get { return _location; } }
        public string FilePath { get { return _filePath; } }

        public override string Message
        {
            get
            {
                // For operation "store", file "a.pdf", location L1 and no path or objectId this
                // gives: Archive exception. Unable to store file "a.pdf" on location L1. The path
                // clause appears only for a non-empty path, and the endpoint only when objectId
                // has a value.
                return String.Format("Archive exception. Unable to {0} file \"{1}\" on location {2}{3}.{4}",
                    _operation, _fileName, _location, (String.IsNullOrEmpty(_filePath) ? "" : " at path \"" + _filePath + "\""), _objectId.HasValue ? " Validate with DB objectId " + _objectId.Value + " at endpoint " + _validationEndpoint : "");
            }
        }

        public ArchiveClientException(string fileName, string location, string operation, string filepath = null, long? objectId = null, string validationEndpoint = null)
        {
            _fileName = fileName;
            _location = location;
            _operation = operation;
            _filePath = filepath;
            _objectId = objectId;
            _validationEndpoint = validationEndpoint;
            _dateOccurred = DateTime.UtcNow;
        }
    }
}
