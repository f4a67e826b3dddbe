/*
 * Describes an uploaded file for data-contract transfer: its bytes, id, name, extension, path and
 * owning client id. The private fields carry the DataMember attributes, so data-contract
 * serialization reads the fields while callers use the plain wrapper properties. SharedUtils adds
 * this type to its known types.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace elmeVio.BriraTro.Classes
{
    [DataContract(Namespace = "http://contracts.example/Services")]
    public class UploadFileTO
    {
        [DataMember]
        [JsonIgnoreAttribute]
        private byte[] fileContent;

        [DataMember]
        private int? fileId;
        [DataMember]
        private String fileName;
        [DataMember]
        private string fileExtension;
        [DataMember]
        private String filePath;
        [DataMember]
        private int? clientId;

        public byte[] FileContent
        {
            get { return fileContent; }
            set { fileContent = value; }
        }

        public Int32? FileId
        {
            get { return fileId; }
            set { fileId = value; }
        }

        public String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string FileExtension
        {
            get { return fileExtension; }
            set { fileExtension = value; }
        }

        public String FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public int? ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        public UploadFileTO() { }

        /// <summary>
        /// The file id is not set here and stays null until it is assigned through FileId.
        /// </summary>
        public UploadFileTO(byte[] fileContent, String fileName, string fileExtension,
            String filePath, int? clientId)
        {
            FileContent = fileContent;
            FileName = fileName;
            FileExtension = fileExtension;
            FilePath = filePath;
            ClientId = clientId;
        }

        public override String ToString()
        {
            // The content is left out and shown only as not_serialized, so the text never holds
            // the file's bytes. A null ClientId is concatenated as empty text.
            return "[fileContent=not_serialized;fileName=" + FileName + ";fileExtension=" + FileExtension +
                ";filePath=" + FilePath + ";clientId=" + ClientId + "]";
        }
    }
}
