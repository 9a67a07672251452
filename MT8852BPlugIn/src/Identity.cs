namespace MT8852BPlugIn
{
    using System;
    using System.Xml;

    /// <summary>
    /// The instrument's identity, built from its *IDN? reply "maker,model,serial,version",
    /// e.g. "...,MT8852B,000001,5.00.019".
    /// </summary>
    [Serializable]
    public class Identity
    {
        private string model;
        private string serial;
        private Version version;

        /// <summary>
        /// Splits the *IDN? reply. The version "5.00.019" becomes 5.0.19.
        /// </summary>
        /// <param name="idn">The reply to *IDN?</param>
        public Identity(string idn)
        {
            string[] parts = idn.Split(new char[] { ',' });
            this.model = parts[1].Trim();
            this.serial = parts[2].Trim();
            this.version = new Version(parts[3].Trim());
        }

        public string Model
        {
            get { return model; }
        }

        public string Serial
        {
            get { return serial; }
        }

        public Version Version
        {
            get { return version; }
        }

        /// <summary>
        /// Writes the identity's elements into the element the caller has opened.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("Model", model);
            writer.WriteElementString("Serial", serial);
            writer.WriteElementString("Version", version.ToString());
        }
    }
}
