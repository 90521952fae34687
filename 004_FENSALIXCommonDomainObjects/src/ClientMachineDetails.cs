namespace FENSALIX.Common.DomainObjects
{
    using System;
    using FENSALIX.Framework;
    using System.Xml;

    using FENSALIX.Framework.Xml;

    /// <summary>
    /// The client machine details.
    /// This is a placeholder for information on a ZR client application machine
    /// eg. computer, artefact that is running their local server or ZR client.
    /// </summary>
    public sealed class ClientMachineDetails : XmlConvertableBase
    {
        /// <summary>
        /// XML element and attribute names.
        /// </summary>
        private static class XmlTag
        {
            /// <summary>
            /// Holds the element names for this object; ReadXml and WriteXml must use the same
            /// names and order.
            /// </summary>
            public const string Root = "clientMachineDetails";

            public const string ApplicationName = "applicationName";
            public const string ApplicationVersion = "applicationVersion";
            public const string MachineName = "machineName";
            public const string IPAddress = "ipAddress";
            public const string OSVersion = "osVersion";
            public const string MemoryMegabyte = "memoryMegabyte";
            public const string ScreenDimensions = "screenDimensions";
            public const string DotNetVersion = "dotNetVersion";
        }
        

        /// <summary>
        /// Initializes a new instance of the ClientMachineDetails class.
        /// </summary>
        public ClientMachineDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientMachineDetails"/> class.
        /// </summary>
        /// <param name="applicationName">Name of the application.</param>
        /// <param name="applicationVersion">The application version.</param>
        /// <param name="osTypeVersion">The _os type version.</param>
        /// <param name="screenDimensions">The _screen dimensions.</param>
        /// <param name="memoryMegabyte">The memory megabyte.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="machineIP">The machine IP.</param>
        /// <param name="dotNetVersion">The _dot net version.</param>
        public ClientMachineDetails(
                                    string applicationName,
                                    string applicationVersion,
                                    string osTypeVersion,
                                    string screenDimensions,
                                    Int32 memoryMegabyte,
                                    string machineName,
                                    string machineIP,
                                    string dotNetVersion
                                  )
        {
            // The application name must be 1 to 100 characters and the version 1 to 10; these are
            // rejected rather than truncated.
            Asserter.AssertIsValidString("ApplicationName", applicationName, 1, 100, false);
            Asserter.AssertIsValidString("ApplicationVersion", applicationVersion, 1, 10, false);
            // Machine name, OS version and screen dimensions must be non-empty, while the IP and
            // .NET version are not checked and may be null.
            Asserter.AssertIsNotNullOrEmptyString("MachineName", machineName);
            Asserter.AssertIsNotNullOrEmptyString("OSVersion", osTypeVersion);
            Asserter.AssertIsNotNullOrEmptyString("ScreenDimensions", screenDimensions);

            ApplicationName = applicationName;
            ApplicationVersion = applicationVersion;
            // Longer values are cut to fit instead of rejected, for example a 70-character OS
            // description keeps only its first 50 characters.
            OSTypeVersion = osTypeVersion.Truncate(50);
            ScreenDimensions = screenDimensions.Truncate(50);
            MemoryMegabyte = memoryMegabyte;
            MachineName = machineName.Truncate(100);
            // The IP is not checked for null before it is truncated, unlike the .NET version on
            // the next line.
            MachineIP = machineIP.Truncate(50);
            // A null .NET version stays null rather than going through Truncate.
            DotNetVersion = (dotNetVersion == null) ? null : dotNetVersion.Truncate(10);
        }
        //*************************************************************************
        //*************************************************************************
        ///<summary>Gets the name of the application making the ZR request eg RF, SCS.</summary>
        public string ApplicationName { get; private set; }
        ///<summary>Gets the application version.</summary>
        public string ApplicationVersion { get; private set; }
        ///<summary>Gets the operating system type and version including 32/64 bit eg "Microsoft Windows 7 Enterprise (64-bit) (Version: 6.1.7600).</summary>
        public string OSTypeVersion { get; private set; }
        ///<summary>Gets the screen dimensions eg "1024 x 768".</summary>
        public string ScreenDimensions { get; private set; }
        ///<summary>Gets the memory megabytes.</summary>
        public Int32 MemoryMegabyte { get; private set; }
        ///<summary>Gets the name of the computer eg "LAPTOP01".</summary>
        public string MachineName { get; private set; }
        ///<summary>Gets the computer's IP.</summary>
        public string MachineIP { get; private set; }
        ///<summary>Gets the dot net version that is being used by the application/</summary>
        public string DotNetVersion { get; private set; }
        //*************************************************************************
        //*************************************************************************
        /// <summary>
        /// Gets the name of the root xml tag.
        /// </summary>
        /// <value>The name of the root xml tag.</value>
        public override string XmlTagRoot
        {
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Gets the XML root tag.
        /// </summary>
        /// <value>The XML root tag.</value>
        public static string XmlRootTag
        {
            // A static copy of the root tag, so callers can find the element name without creating
            // an instance.
            get { return XmlTag.Root; }
        }

        /// <summary>
        /// Reads the XML from the specified reader, which is expected to be positioned at the start of the expected element.
        /// The method is standalone, in that it reads the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlReader">The xml reader.</param>
        public override void ReadXml(XmlReader xmlReader)
        {
            // Values read from XML skip the length limits and truncation that the value-taking
            // constructor applies.
            this.ApplicationName = xmlReader.ReadRequiredElement(XmlTag.ApplicationName);
            this.ApplicationVersion = xmlReader.ReadRequiredElement(XmlTag.ApplicationVersion);

            this.MachineName = xmlReader.ReadRequiredElement(XmlTag.MachineName);
            // The IP and .NET version are read as optional elements, so they may be absent and
            // come back as null.
            this.MachineIP = xmlReader.ReadOptionalElement(XmlTag.IPAddress);
            this.OSTypeVersion = xmlReader.ReadRequiredElement(XmlTag.OSVersion);
            // The memory size must be present and must parse as a 32-bit integer.
            this.MemoryMegabyte = xmlReader.ReadRequiredElementAsInt32(XmlTag.MemoryMegabyte);
            this.ScreenDimensions = xmlReader.ReadRequiredElement(XmlTag.ScreenDimensions);

            this.DotNetVersion = xmlReader.ReadOptionalElement(XmlTag.DotNetVersion);
        }

        /// <summary>
        /// Writes the XML of this object to the specified xml writer.
        /// The method should be standalone, in that it writes the start and end elements for its contents.
        /// </summary>
        /// <param name="xmlWriter">The xml writer.</param>
        public override void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteRequiredElement(XmlTag.ApplicationName, this.ApplicationName);
            xmlWriter.WriteRequiredElement(XmlTag.ApplicationVersion, this.ApplicationVersion);

            xmlWriter.WriteRequiredElement(XmlTag.MachineName, this.MachineName);
            // The IP and .NET version are written with the required-element writer although
            // ReadXml treats them as optional; the order of elements here must match ReadXml.
            xmlWriter.WriteRequiredElement(XmlTag.IPAddress, this.MachineIP);
            xmlWriter.WriteRequiredElement(XmlTag.OSVersion, this.OSTypeVersion);
            xmlWriter.WriteRequiredElement(XmlTag.MemoryMegabyte, this.MemoryMegabyte);
            xmlWriter.WriteRequiredElement(XmlTag.ScreenDimensions, this.ScreenDimensions);

            xmlWriter.WriteRequiredElement(XmlTag.DotNetVersion, this.DotNetVersion);
        }
        //*************************************************************************
        //*************************************************************************
    }
}
