using System;
namespace Dorriria.Nesting.Types
{
    /// <summary>
    /// The NestingItem class encapsulates the behavior and attributes needed for converting a parameter between the
    /// string-based parameter within the nesting file and the actual program data it represents.
    /// </summary>
    public class NestingItem<T> : NestingBase
    {

        #region Public Members
        /// <summary>
        /// Instance of the parameter's actual program data.
        /// </summary>
        public T Data;
        #endregion

        #region Protected Members
        /// <summary>
        /// Default value for this parameter
        /// </summary>
        protected T Default;

        /// <summary>
        /// The naming convension required by the nesting parameter file.
        /// </summary>
        protected string Output;
        #endregion


        #region Constructors, Destructor
        internal NestingItem(T Data, string Output)
        {
            this.Data = Data;
            // The constructor value becomes the default, which SetToDefault restores.
            this.Default = Data;
            this.Output = Output;
        }
        #endregion

        #region Virtual function overrides
        internal T GetData()
        {
            T RetVal = this.Data;
            return RetVal;
        }  

		internal void SetData(T NewData)
		{
			this.Data = NewData;
		}

        internal override string GetOutput()
        {
            System.Text.StringBuilder responseStringCompleteMaster = null;
            System.Text.StringBuilder responseStringMaster = null;

            responseStringCompleteMaster = new System.Text.StringBuilder();
            responseStringMaster = new System.Text.StringBuilder();
            // Default formatting uses the current culture. A double may therefore be written with
            // a comma in some locales.
            responseStringCompleteMaster.AppendFormat("{0}", this.Data);
            
            System.Type typeTemp = System.Type.GetType("System.Boolean", true, true);
            // Data.GetType() throws if Data is null, for example a null string item.
            if (this.Data.GetType() == typeTemp)
                if ((Boolean)(Object)Data)
                    responseStringCompleteMaster = new System.Text.StringBuilder("TRUE");
                else
                    responseStringCompleteMaster = new System.Text.StringBuilder("FALSE");

            // For example, name "GAP" with data 0.5 is written as "GAP=0.5".
            responseStringMaster.AppendFormat("{0}={1}", Output, responseStringCompleteMaster);

            String RetVal = responseStringMaster.ToString();
            return RetVal;
        }

        internal override string GetName()
        {
            String RetVal = this.Output;
            return RetVal;
        }

        internal override void SetToDefault()
        {
            this.Data = this.Default;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305")]
        internal override bool SetNestData(string DataString)
        {
            // Always true on success; failures throw instead of returning false.
            Boolean RetVal;
            System.Type typeTemp = System.Type.GetType("System.Int32", true, true);
            // Types are matched by comparing runtime types. Only Int32, Int16, Boolean,
            // Double and String are supported.
            if (this.Data.GetType() == typeTemp)
                this.Data = (T)(Object)Convert.ToInt32(DataString);
            else
            {
                typeTemp = System.Type.GetType("System.Int16", true, true);
                if (this.Data.GetType() == typeTemp)
                    this.Data = (T)(Object)Convert.ToInt16(DataString);
                else
                {
                    typeTemp = System.Type.GetType("System.Boolean", true, true);
                    if (this.Data.GetType() == typeTemp)
                        this.Data = (T)(Object)Convert.ToBoolean(DataString);
                    else
                    {
                        typeTemp = System.Type.GetType("System.Double", true, true);
                        if (this.Data.GetType() == typeTemp)
                            this.Data = (T)(Object)Convert.ToDouble(DataString);
                        else
                        {
                            typeTemp = System.Type.GetType("System.String", true, true);
                            if (this.Data.GetType() == typeTemp)
                                this.Data = (T)(Object)DataString;
                            else
                                throw new Dorriria.App.Exceptions.TypeMismatchException("Nesting Item class encountered a data type it doesn't recognize.");
                        }
                    }
                }
            }

            RetVal = true;
            return RetVal;
        }
        #endregion
    }
}
