using System;
using System.Collections;
using System.IO;
using Dorriria.Nesting.Types;

namespace Dorriria.Nesting.Types
{
    /// <summary>
    /// Primarily serves as an organizational device for basing sheet, part, and parameters sections of the NST file.
    /// </summary>
    public abstract class NestingSection
    {
        #region Public Members
        /// <summary>
        /// Unique identifying number for this section.
        /// </summary>
        public int SectionNumber;
        #endregion

        #region Protected Members
        /// <summary>
        /// The list of nesting items/parameters that belong to this section.
        /// </summary>
        protected ArrayList Members;

        /// <summary>
        /// The list of allowable entries specified in the nesting file that do not conform to 
        /// standard name/value pair format.
        /// </summary>
        protected ArrayList AdditionalStrings;
        #endregion

        #region Constructors, Destructor
        internal NestingSection()
        {
            // -1 marks a section whose header number has not been read.
            SectionNumber = -1;
            AdditionalStrings = new ArrayList();
            Members = new ArrayList();			
        }
        #endregion

        #region Virtual Functions
        internal virtual void Commit(StreamWriter Stream)
        {

            IEnumerator myEnum, additionalEnum = null;
            NestingBase nestDataItem = null;
            myEnum = Members.GetEnumerator();
            string AdditionalString = null;
          
            // Known members are written before any unrecognized lines, so on a round trip the
            // stray lines move to the end of the section.
            while (myEnum.MoveNext())//for part structures you have to initialize
            {	
                nestDataItem = (NestingBase)myEnum.Current;
                Stream.WriteLine(nestDataItem.GetOutput()); 
            }

            additionalEnum = AdditionalStrings.GetEnumerator();

            while(additionalEnum.MoveNext())//for part structures you have to initialize
            {
                AdditionalString = (String)additionalEnum.Current;
                Stream.WriteLine(AdditionalString);
            }
        }

        internal virtual void DefaultData()
        {
            IEnumerator myEnum = null;
            NestingBase nestDataItem = null;
            myEnum = Members.GetEnumerator();

            while (myEnum.MoveNext())//for part structures you have to initialize
            {
                nestDataItem = (NestingBase)myEnum.Current;
                nestDataItem.SetToDefault();
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305")]
        internal virtual void ReadData(StreamReader Stream, string SectionHeader)
        {
            string[] NameValue, HeaderTokens, HeaderParts;
            string Entry = null;
            

            char[] EqualsSign = null;
           
            EqualsSign = "=".ToCharArray();
            NameValue = null;
            // Removing these tokens leaves only the number. For example, "[SHEET3]" gives 3.
            HeaderTokens = new string[] { "[PARAMETERS", "[SHEET", "[PART", "]" };
            HeaderParts = null;
            if (SectionHeader != null)
            {
                HeaderParts = SectionHeader.Split(HeaderTokens, StringSplitOptions.RemoveEmptyEntries);
                if (HeaderParts != null && HeaderParts.Length > 0 && HeaderParts[0] != null)
                {
                    // Throws if the header contains no valid integer after the tokens are removed.
                    SectionNumber = Convert.ToInt32(HeaderParts[0]);
                }
            }

            IEnumerator myEnum = null;
            NestingBase nestDataItem = null;
            
            // Stops at the next section header or at the end of the stream, without consuming the
            // '[' line.
            while (Stream.Peek() >= 0 && Stream.Peek() != '[')
            {
                //read data here
                bool bParameterFound = false;
                Entry = Stream.ReadLine();
                NameValue = Entry.Split(EqualsSign,2);
                // A line with no '=' is kept in AdditionalStrings, and a blank line is skipped.
                if (Entry.Equals(NameValue[0]))
                {
                    if (Entry.Length > 0)
                    {
                        AdditionalStrings.Add(Entry);
                    }
                    continue;
                }

                myEnum = Members.GetEnumerator();
                while (myEnum.MoveNext())
                {
                    nestDataItem = (NestingBase)myEnum.Current;
                    if (String.Compare(nestDataItem.GetName(), NameValue[0], StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        // The values yes and no are mapped to true and false so that
                        // Convert.ToBoolean accepts them.
                        if (String.Compare(NameValue[1], "no", StringComparison.CurrentCultureIgnoreCase) == 0)
                            NameValue[1] = "false";
                        else if (String.Compare(NameValue[1], "yes", StringComparison.CurrentCultureIgnoreCase) == 0)
                            NameValue[1] = "true";
                        // The first matching member wins. Duplicate lines overwrite earlier
                        // values.
                        nestDataItem.SetNestData(NameValue[1]);
                        bParameterFound = true;
                        break;
                    }                        
                }

                // add any and all stray entries that appear within a section, the goal here is to
                // NOT trash out anything we don't understand
                if (!bParameterFound)
                {
                    // Unknown keys are kept verbatim so that Commit writes them back out.
                    AdditionalStrings.Add(Entry);
                }
            }
        }
        #endregion
    }
}
