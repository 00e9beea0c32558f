using System;
using System.Xml;
using System.IO;
using System.Text;
using Nokia.Omsi.Internal;
using Nokia.Omsi.Data;

namespace Nokia.Omsi.Data
{
    /// <summary>
    /// Abstraction of a phone self test result.
    /// </summary>
    public sealed class PhoneSelfTestResult
    {
        #region Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="testResult">A test result int.</param>
        /// <param name="fullResult">XML file in UTF-8 format. The file will have the following DTD:
        /// <code> &lt; ! ELEMENT selftestresult TOPLEVELTESTSET Â» &gt;
        /// &lt; ! ELEMENT TOPLEVELTESTSET TESTSET Â» &gt;
        /// &lt; ! ELEMENT TESTSET TESTSET Â» &gt;
        /// &lt; ! ELEMENT TESTSET DESCRIPTION Â» &gt;
        /// &lt; ! ELEMENT DESCRIPTION (#PCDATA) &gt;
        /// &lt; ! ATTLIST DESCRIPTION IDREF CDATA #REQUIRED &gt;
        /// &lt; ! ELEMENT TESTSET TESTRESULT Â» &gt;
        /// &lt; ! ELEMENT TESTRESULT (#PCDATA) &gt;
        /// &lt; ! ATTLIST TESTRESULT IDREF CDATA #REQUIRED &gt;
        /// &lt; ! ELEMENT TESTSET DETAILS Â» &gt;
        /// &lt; ! ELEMENT DETAILS (#PCDATA) &gt;
        /// &lt; ! ATTLIST DETAILS IDREF CDATA #REQUIRED &gt;</code></param>
        public PhoneSelfTestResult(int testResult, byte[] fullResult)
        {
            // The result bytes are required, and the XML is parsed here so a malformed document
            // fails at construction.
            if (fullResult == null) { throw new ArgumentNullException("fullResult"); }
            // Enum.ToObject accepts any int, so a code with no named TestResult member still
            // produces a value.
            this.testResult = (TestResult)Enum.ToObject(typeof(TestResult), testResult);
            this.fullResult = new XmlDocument();
            // With no resolver, external entities and DTD references are not fetched while
            // loading.
            this.fullResult.XmlResolver = null;
            try
            {
                this.fullResult.Load(new MemoryStream(fullResult));
            }
            catch (Exception ex)
            {
                // Any parse failure is rethrown as InvalidDataException with the original
                // exception as inner.
                throw new InvalidDataException("The full resultValue XML resultValue is invalid.", ex);
            }

        }

        /// <summary>
        /// Tostring.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(base.ToString()).Append(":").Append(Environment.NewLine);
            builder.AppendFormat("FullResult: {0}{1}", FullResult, Environment.NewLine);
            builder.AppendFormat("TestResult: {0}{1}", TestResult, Environment.NewLine);
            return builder.ToString();
        }
        #endregion

        #region Properties

        /// <summary>
        /// XML file in UTF-8 format.
        /// </summary>
        public XmlDocument FullResult
        {
            get { return fullResult; }
        }

        /// <summary>
        /// Value of the result code.
        /// </summary>
        public TestResult TestResult
        {
            get { return testResult; }
        }
        #endregion

        #region Fields
        TestResult testResult;
        XmlDocument fullResult;
        #endregion
    }
}
