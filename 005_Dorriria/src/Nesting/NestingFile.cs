/*
 * Loads and saves a sectioned text file of nesting parameters, sheets and parts. Reading first
 * collects any non-blank lines that come before the first "[" header as excess strings. After
 * that, each header line is handed with the reader to the ReadData of Params, a new NestingSheet
 * or a new NestingPart, and any other non-blank line is also kept as an excess string. Commit
 * writes the parameters, then the sheets, then the parts, then a blank line, then the excess
 * strings, so text that came before the sections ends up at the end of the file. AddPart and
 * AddSheet give each new item the lowest positive section number not yet used.
 */
namespace Dorriria.Nesting
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Runtime.InteropServices;
  using System.Security;
  using System.Text;
	using Dorriria.IO;

  #region NestingFile Data Type Class
  public class NestingFile
  {
    #region PRIVATE DATA MEMBERS

    /// <summary>
    /// Holds NestingSheet objects in the order they were read or added; SheetArray casts each
    /// element back to NestingSheet.
    /// </summary>
    private ArrayList           Sheets;
    private ArrayList           Parts;
    /// <summary>
    /// Non-blank lines that belong to no recognised section; Commit writes them back after
    /// everything else.
    /// </summary>
    private ArrayList           ExcessStrings;
    #endregion

    #region PUBLIC DATA MEMBERS

    public NestingParam         Params;
    public string               FilePath;
    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Once ReadData returns, the loop reads the next line itself, so the last line a section
    /// reader consumed is never examined here.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    private bool ReadNestingFile(StreamReader NestingReader)
    {
      string        Buf = null;
			NestingPart   TmpPart = null;
			NestingSheet  TmpSheet = null;

      Buf = NestingReader.ReadLine();

			// Skips the preamble up to the first line that starts with "["; blank lines in it are
			// dropped and are not restored on write.
			while ((Buf != null) && !Buf.StartsWith("[", StringComparison.CurrentCulture))
      {
        if (Buf.Length > 0)
        {
          ExcessStrings.Add(Buf);
        }
        
        Buf = NestingReader.ReadLine();
      }

			while (Buf != null)
      {
				// Matching is by prefix, and PARAMETERS is tested first. Every PARAMETERS section
				// is read into the same Params object, so a later section's values land on top of
				// an earlier one's.
				if (Buf.StartsWith("[PARAMETERS", StringComparison.CurrentCulture))
        {
					Params.ReadData(NestingReader, Buf);
        }
				else if (Buf.StartsWith("[SHEET", StringComparison.CurrentCulture))
        {
          // Each SHEET section gets a fresh object, which is appended in file order.
          TmpSheet = new NestingSheet();
          TmpSheet.ReadData(NestingReader, Buf);
          Sheets.Add(TmpSheet);
        }
				else if (Buf.StartsWith("[PART", StringComparison.CurrentCulture))
        {
          TmpPart = new NestingPart();
          TmpPart.ReadData(NestingReader, Buf);
          Parts.Add(TmpPart);
        }
        else if (Buf.Length > 0)
        {
          ExcessStrings.Add(Buf);
        }
        
        Buf = NestingReader.ReadLine();
      }
      
      // When reading stops with an exception, the constructor closes the reader.
      NestingReader.Close();
      // This is reached only when reading finishes without an exception; the constructor ignores
      // the returned value.
      return true;

    } // End of NestingFile::ReadNestingFile() method

    /// <summary>
    /// Replaces all three lists and Params with new empty instances and clears FilePath; the path
    /// constructor sets FilePath again afterwards.
    /// </summary>
    private void LoadDefaults()
    {
      ExcessStrings = new ArrayList(0);
      Sheets = new ArrayList(0);
      Parts = new ArrayList(0);
      Params = new NestingParam();
      FilePath = null;

    } // End of NestingFile::LoadDefaults() method
    #endregion

    #region PUBLIC METHODS

    public NestingFile()
    {
      LoadDefaults();
    } // End of NestingFile() constructor


    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000")]
		public NestingFile(String FilePath)
    {
      string                Format;
      string                Caption;
      StringBuilder         Msg = new StringBuilder();
			StreamReader          NestingReader = null;

      LoadDefaults();
      this.FilePath = FilePath;

			// File.Exists returns false for a null or invalid path, so such a path also gives
			// defaults silently.
			if (File.Exists(FilePath))
      {
        Format = "An error occurred while trying to read the nesting file.\n" +
                 "Execution will continue, but the nesting file object will load from defaults." +
                 "\n\nError Type: {0}\nError Message: {1}";
        Caption = "Nesting File I/O Error";

				// FileNotFound and DirectoryNotFound are caught before IOException, their base
				// class. An exception of any type not listed here propagates after the finally
				// block closes the reader.
				try
        {
          NestingReader = new StreamReader(FilePath);
					ReadNestingFile(NestingReader);
        }
				catch (ArgumentException ex)
        {
          Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
          DialogManager.Error(Msg.ToString(), Caption);
        }
				catch (FileNotFoundException ex)
        {
          Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
          DialogManager.Error(Msg.ToString(), Caption);
        }
				catch (DirectoryNotFoundException ex)
        {
          Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
          DialogManager.Error(Msg.ToString(), Caption);
        }
				catch (IOException ex)
        {
          Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
          DialogManager.Error(Msg.ToString(), Caption);
        }
				catch (UnauthorizedAccessException ex)
        {
          Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
          DialogManager.Error(Msg.ToString(), Caption);
        }
				catch (FormatException ex)
        {
          Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
          DialogManager.Error(Msg.ToString(), Caption);
        }
				finally
        {
          // On success ReadNestingFile has already closed the reader; closing a StreamReader a
          // second time has no effect.
          if (NestingReader != null)
          {
            NestingReader.Close();
          }
        }
      }
    } // End of NestingFile() constructor

    /// <summary>
    /// With no FilePath this throws OutputFileNotSpecifiedException instead of showing a dialog.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    public bool Commit()
    {
			if (FilePath != null)
      {
        return Commit(FilePath);
      }

      throw new App.Exceptions.OutputFileNotSpecifiedException();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000")]
    [return:MarshalAs(UnmanagedType.U1)]
		public bool Commit(String NewFilePath)
    {
      string                Format;
      string                Caption;
      StringBuilder         Msg = new StringBuilder();
			StreamWriter          NestingWriter = null;
			NestingSheet          TmpSheet = null;
			int                   SavedNumber;

      Format = "An error occurred while trying to write the nesting file.\n" +
               "Execution will continue, but the nesting file will not be written." +
               "\n\nError Type: {0}\nError Message: {1}";
      Caption = "Nesting File I/O Error";

			try
      {
        NestingWriter = new StreamWriter(NewFilePath);
      }
      catch (ArgumentException ex)
      {
        Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
        DialogManager.Error(Msg.ToString(), Caption);
        return false;
      }
      catch (DirectoryNotFoundException ex)
      {
        Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
        DialogManager.Error(Msg.ToString(), Caption);
        return false;
      }
      catch (IOException ex)
      {
        Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
        DialogManager.Error(Msg.ToString(), Caption);
        return false;
      }
      catch (SecurityException ex)
      {
        Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
        DialogManager.Error(Msg.ToString(), Caption);
        return false;
      }
      catch (UnauthorizedAccessException ex)
      {
        Msg.AppendFormat(Format, ex.GetType().ToString(), ex.Message);
        DialogManager.Error(Msg.ToString(), Caption);
        return false;
      }

      // The writer is closed even when writing fails, and the error then propagates.
      try
      {
        Params.Commit(NestingWriter);

				// A single sheet is written with section number 0 and then gets its own number
				// back; for example, a sheet numbered 3 is written as section 0 and is 3 again
				// afterwards. If the sheet's Commit throws, the restore step is skipped.
				if (Sheets.Count == 1)
        {
					TmpSheet = (NestingSheet)Sheets[0];
					SavedNumber = TmpSheet.SectionNumber;
					TmpSheet.SectionNumber = 0;
          TmpSheet.Commit(NestingWriter);
					TmpSheet.SectionNumber = SavedNumber;
        }
        else
        {
					// With zero or two or more sheets, each sheet is written under its own section
					// number.
					foreach (NestingSheet CurrentSheet in Sheets)
          {
            CurrentSheet.Commit(NestingWriter);
          }
        }

				foreach (NestingPart CurrentPart in Parts)
        {
          CurrentPart.Commit(NestingWriter);
        }

        /* Puts a blank line where the excess strings go */
        NestingWriter.WriteLine();

        // After a read followed by a commit, the preamble lines and any stray lines from the file
        // all appear here, below the parts.
        foreach (string CurrentExcessString in ExcessStrings)
        {
          NestingWriter.WriteLine(CurrentExcessString);
        }
      }
      finally
      {
        NestingWriter.Close();
      }
      // Returns true only when every write finished without throwing.
      return true;
    }

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819")]
		public NestingSheet[] SheetArray
    {
      get
      {
        // Builds a new array on each call, so changing the array does not change the list, but the
        // elements are the same objects.
        NestingSheet[] Export = new NestingSheet[Sheets.Count];
        for (int i = 0; i < Sheets.Count; i++)
        {
          Export[i] = (NestingSheet)Sheets[i];
        }

				return Export;
      }
      set
      {
        // Copies the given array into a new list without renumbering; ArrayList's constructor
        // throws ArgumentNullException for null.
        Sheets = new ArrayList(value);
      }
    }

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819")]
		public NestingPart[] PartArray
    {
      get
      {
        // Same as SheetArray: a new array on each call, holding the same part objects.
        NestingPart[] Export = new NestingPart[Parts.Count];
        for (int i = 0; i < Parts.Count; i++)
        {
          Export[i] = (NestingPart)Parts[i];
        }

        return Export;
      }
      set
      {
        // Copies the given parts as they are; their section numbers are not checked for
        // duplicates.
        Parts = new ArrayList(value);
      }
    }
    
    /// <summary>
    /// Tries 1, 2, 3 and so on against every existing part until one is unused. For example, with
    /// parts numbered 1, 2 and 4, the new part gets 3. Any number already on NewPart is
    /// overwritten.
    /// </summary>
    public void AddPart(NestingPart NewPart)
    {
			int i;
			bool NumberFree;

			NumberFree = false;
			i = 0;
			while (!NumberFree)
			{
				NumberFree = true;
				i = i + 1;

				foreach (NestingPart TmpPart in Parts)
				{
					if ((i == TmpPart.SectionNumber) && NumberFree)
					{
						NumberFree = false;
					}
				}
			}

			NewPart.SectionNumber = i;
			Parts.Add(NewPart);
    }

		/// <summary>
		/// Uses the same lowest-free-number search as AddPart, but over the sheets; with sheets
		/// numbered 2 and 3, the new sheet gets 1.
		/// </summary>
		public void AddSheet(NestingSheet NewSheet)
		{
			int i;
			bool NumberFree;

			NumberFree = false;
			i = 0;
			while (!NumberFree)
			{
				NumberFree = true;
				i = i + 1;

				foreach (NestingSheet CurrentSheet in Sheets)
				{
					if ((i == CurrentSheet.SectionNumber) && NumberFree)
					{
						NumberFree = false;
					}
				}
			}

			NewSheet.SectionNumber = i;
			Sheets.Add(NewSheet);
		}
    #endregion

  } // End of NestingFile Class

  #endregion

} // End of namespace
