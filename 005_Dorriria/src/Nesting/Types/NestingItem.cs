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
            return this.Data;
        }  

		internal void SetData(T NewData)
		{
			this.Data = NewData;
		}

        internal override string GetOutput()
        {
            System.Text.StringBuilder ValueText = new System.Text.StringBuilder();
            System.Text.StringBuilder LineText = new System.Text.StringBuilder();
            // Default formatting uses the current culture. A double may therefore be written with
            // a comma in some locales.
            ValueText.AppendFormat("{0}", this.Data);
            
            // Data.GetType() throws if Data is null, for example a null string item.
            if (this.Data.GetType() == typeof(Boolean))
                if ((Boolean)(Object)Data)
                    ValueText = new System.Text.StringBuilder("TRUE");
                else
                    ValueText = new System.Text.StringBuilder("FALSE");

            // For example, name "GAP" with data 0.5 is written as "GAP=0.5".
            LineText.AppendFormat("{0}={1}", Output, ValueText);

            return LineText.ToString();
        }

        internal override string GetName()
        {
            return this.Output;
        }

        internal override void SetToDefault()
        {
            this.Data = this.Default;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305")]
        internal override bool SetNestData(string DataString)
        {
            // Always true on success; failures throw instead of returning false.
            // Types are matched by comparing runtime types. Only Int32, Int16, Boolean,
            // Double and String are supported.
            if (this.Data.GetType() == typeof(Int32))
                this.Data = (T)(Object)Convert.ToInt32(DataString);
            else
            {
                if (this.Data.GetType() == typeof(Int16))
                    this.Data = (T)(Object)Convert.ToInt16(DataString);
                else
                {
                    if (this.Data.GetType() == typeof(Boolean))
                        this.Data = (T)(Object)Convert.ToBoolean(DataString);
                    else
                    {
                        if (this.Data.GetType() == typeof(Double))
                            this.Data = (T)(Object)Convert.ToDouble(DataString);
                        else
                        {
                            if (this.Data.GetType() == typeof(String))
                                this.Data = (T)(Object)DataString;
                            else
                                throw new Dorriria.App.Exceptions.TypeMismatchException("Nesting Item class encountered a data type it doesn't recognize.");
                        }
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
