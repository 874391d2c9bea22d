using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.App;
using Dorriria.Math;
using Dorriria.Support;
using Dorriria.App.Types;

namespace Dorriria.IO
{
   /// <summary>
   /// This static class provides properties and methods for working with Levels. Such as:
   /// - Getting/Setting active Level
   /// - Visibility/Naming/Groupnumber of Levels.
   /// </summary>
   public sealed partial class LevelsManager
   {
      //
      // Member Variables and Tokens
      //
      private static string tildeSeparator = "~~~";


      //
      // Constructor
      //
      
      /// <summary>
      /// Private Constructor - enforcing static
      /// </summary>
      private LevelsManager()
      {
      }

      
      /// <summary>
      /// Gets the visibility of the Main Level
      /// </summary>
      /// <returns>True if Visible, False if Invisible</returns>
      public static bool GetMainLevelVisibleSetting()
      {
         // Only a stored value of exactly 1 reads as visible. Any other value, including other
         // nonzero values, reads as invisible.
         return (Module1.__imp_main_level_vis == 1);
      }
      
      /// <summary>
      /// Sets the visibility of the Main Level
      /// </summary>
      /// <param name="Setting">True for Visible, False for Invisible</param>
      public static void SetMainLevelVisibleSetting(bool Setting)
      {
         // The flag is stored as an sbyte of 1 or 0, which is the encoding the getter tests for.
         Module1.__imp_main_level_vis = (sbyte)(Setting ? 1 : 0);
      }


      /// <summary>
      /// Returns the Number of the Active Level (The Level where all new geometry is being placed)
      /// </summary>
      /// <returns>The Number of the Active Level</returns>
      public static int GetMainLevel()
      {
         return Module1.__imp_main_level;
      }
      
      /// <summary>
      /// Set the Active Level - The Level where all new geometry is being placed.
      /// </summary>
      /// <param name="LevelNumber">The new Active Level - A number between 1 and 65,535</param>
      /// <returns>True if Level could be set - False if LevelNumber was out of range.</returns>
      public static bool SetMainLevel(int LevelNumber)
      {
         // Valid level numbers run from 1 to 65535. For example, 0 and 65536 are both rejected,
         // return false and leave the active level unchanged.
         if ((LevelNumber >= 1) && (LevelNumber <= 0xFFFF)) // 65535
         {
            Module1.__imp_main_level = LevelNumber;
            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// This method selects a level by Level Name, it returns the specific LevelNumber that was set.
      /// </summary>
      /// <param name="LevelName">The name of a Level on which to set Visibility.</param>
      /// <returns>The number of the Level matching the input name (or -1 if not found).</returns>
      public static int SetMainLevel(string LevelName)
      {
         int[] MatchingLevels = null;
         // -1 is returned when no level matches the name, or when the first match cannot be set.
         int SetLevelNumber = -1;

         //
         // Try to set the level by name.
         //
         MatchingLevels = GetLevelNumbersByName(LevelName, string.Empty);
         // Only the first match becomes active, and later levels with the same name are ignored.
         // SetLevel applies the same 1 to 65535 check as SetMainLevel(int).
         if ((MatchingLevels.Length > 0) && SetLevel(MatchingLevels[0]))
         {
            SetLevelNumber = MatchingLevels[0];
         }

         //
         // Return the results.
         //
         return SetLevelNumber;
      }

		/// <summary>
		/// Determines if the supplied Level is Visible or Invisible.
		/// </summary>
		/// <param name="LevelName">The name of the level to check.</param>
		/// <returns>True if Level is Visible, False if Invisible.</returns>
		[System.Obsolete("Please use - LevelsVisible")]
		public static bool IsLevelVisible(string LevelName)
		{
			// The looked-up number goes through the range check of the int overload. A lookup
			// result below 1 therefore reports invisible instead of failing.
			return IsLevelVisible(LevelsManager.GetLevelNumber(LevelName));
		}

		/// <summary>
		/// Determines if the supplied Level is Visible or Invisible.
		/// </summary>
		/// <param name="LevelNumber">The number of the level to check.</param>
		/// <returns>True if Level is Visible, False if Invisible.</returns>
		public static bool IsLevelVisible(int LevelNumber)
		{
			if ((LevelNumber >= 1) && (LevelNumber <= 0xFFFF)) 
			{
				// Unlike the main level flag, any positive value from the native call counts as
				// visible.
				return Module1.is_level_visible(LevelNumber) > 0;
			}
			// Numbers outside 1 to 65535 report invisible without calling the native side.
			return false;
		}

      /// <summary>
      /// Set the Visibility of all Levels matching a specific Level Number -or- Name
      /// </summary>
      /// <param name="LevelName">The name of a Level on which to set Visibility.</param>
      /// <param name="Visible">True - Level is Visible. False - Level is not Visible.</param>
      /// <returns>The number of Levels that were set to be Visible or Invisible.</returns>
      public static int SetLevelsVisible(string LevelName, bool Visible)
      {
         int[] MatchingLevels = null;
         int x;

         //
         // Get the Level Numbers.
         //
         MatchingLevels = GetLevelNumbersByName(LevelName, string.Empty);

         //
         // Set all the Levels to the proper visibility.
         //
         for (x = 0; x < MatchingLevels.Length; x++)
         {
            int MatchingLevel = MatchingLevels[x];
            // The result of each set call is ignored. The returned count is the number of matched
            // levels, not the number actually changed.
            SetLevelVisible(MatchingLevel, Visible);
         }

         //
         // Return how many levels were set.
         //
         return MatchingLevels.Length;
      }

      /// <summary>
      /// Set the Visibility of all Levels that have a matching Level Set Name.
      /// </summary>
      /// <param name="LevelSetName">Level Set Name.</param>
      /// <param name="Visible">True - Level is Visible. False - Level is not Visible.</param>
      /// <returns>The number of Levels that were set to be Visible or Invisible.</returns>
      public static int SetLevelSetsVisible(string LevelSetName, bool Visible)
      {
         int[] MatchingLevels = null;
         int x;

         //
         // Get the Level Numbers.
         //
         MatchingLevels = GetLevelNumbersByName(string.Empty, LevelSetName);

         //
         // Set all the Levels to the proper visibility.
         //
         for (x = 0; x < MatchingLevels.Length; x++)
         {
            int MatchingLevel = MatchingLevels[x];
            // This works the same way as SetLevelsVisible, except that the match is on the Level
            // Set Name. The return value again counts matches.
            SetLevelVisible(MatchingLevel, Visible);
         }

         //
         // Return how many levels were set.
         //
         return MatchingLevels.Length;
      }


      /// <summary>
      /// Sets the supplied Level Visible or Invisible.
      /// </summary>
      /// <param name="LevelName">The name of the level to change.</param>
      /// <param name="Visible">True = Visible, False = Invisible</param>
      /// <returns>True if success.</returns>
      [System.Obsolete("Please use - SetLevelsVisible")]
      public static bool SetLevelVisible(string LevelName, bool Visible)
      {
         // This goes through the single-number name lookup, so at most one level changes.
         // SetLevelsVisible changes every match.
         return SetLevelVisible(LevelsManager.GetLevelNumber(LevelName), Visible);
      }

      /// <summary>
      /// Sets the supplied Level Visible or Invisible.
      /// </summary>
      /// <param name="LevelNumber">The number of the level to change.</param>
      /// <param name="Visible">True = Visible, False = Invisible</param>
      /// <returns>True if success.</returns>
      public static bool SetLevelVisible(int LevelNumber, bool Visible)
      {
         if ((LevelNumber >= 1) && (LevelNumber <= 0xFFFF)) // 65535
         {
            // The bool is passed to the native call as an sbyte of 1 or 0.
            Module1.set_level_visible(LevelNumber, (sbyte)(Visible ? 1 : 0));
            return true;
         }
         return false;
      }

      /// <summary>
      /// Set the Name of a Level.
      /// </summary>
      /// <param name="LevelNumber">The number of the level to change.</param>
      /// <param name="NewLevelName">The new name for Level LevelNumber.</param>
      /// <returns>True if success.</returns>
      public static bool SetLevelName(int LevelNumber, string NewLevelName)
      {
         bool retVal = false;
         unsafe
         {
            // ToChar gives a native copy of the name. It is freed right after the call, so it
            // lives only for the duration of SetLevelName.
            sbyte* LevelNameToSet = ConversionUtil.ToChar(NewLevelName);
            // No range check is made here. The level number goes straight to the native call, and
            // that call's result is returned.
            retVal = Module1.SetLevelName(LevelNumber, LevelNameToSet);
            ConversionUtil.FreeNativeString(LevelNameToSet); // release memory
         }

         return retVal;
      }

      /// <summary>
      /// Set the Level Set Name of a Level.
      /// </summary>
      /// <param name="LevelNumber">The number of the level to change.</param>
      /// <param name="NewLevelSetName">The new Level Set name for Level LevelNumber.</param>
      /// <returns>True if success.</returns>
      public static bool SetLevelSetName(int LevelNumber, string NewLevelSetName)
      {
         bool retVal = false;
         unsafe
         {
            // The same allocate, call and free order as in SetLevelName applies here.
            sbyte* LevelSetNameToSet = ConversionUtil.ToChar(NewLevelSetName);
            retVal = Module1.SetLevelSetName(LevelNumber, LevelSetNameToSet);
            ConversionUtil.FreeNativeString(LevelSetNameToSet); // release memory
         }

         return retVal;
      }

      /// <summary>
      /// Set the Active Level - levels are used to position geometry on 2D screens.
      /// Obselete: Please use - SetMainLevel
      /// </summary>
      /// <param name="LevelNumber">The new active level number - must be a number between 1 and 65,535</param>
      /// <returns>True if level is made active.</returns>
      [System.Obsolete("Please use - SetMainLevel")]
      public static bool SetLevel(int LevelNumber)
      {
         // This has the same 1 to 65535 check and the same effect as SetMainLevel(int).
         if ((LevelNumber >= 1) && (LevelNumber <= 0xFFFF)) // 65535
         {
            Module1.__imp_main_level = LevelNumber;
            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>
      /// Set the Active Level - levels are used to position geometry on 2D screens.
      /// Obselete: Please use - SetMainLevel
      /// </summary>
      /// <param name="LevelName">The name of the new active Level - will not work correctly with Quick Support levels - pick the Level Number instead.</param>
      /// <returns>True if success.</returns>
      [System.Obsolete("Please use - SetMainLevel")]
      public static bool SetLevel(string LevelName)
      {
         // The lookup yields a single level number, so at most one level becomes active.
         return SetLevel(LevelsManager.GetLevelNumber(LevelName));
      }

      #region DEPRECATED API SUPPORT ONLY
      /// <summary>
      /// Get only those Level Numbers that have Level Names.
      /// </summary>
      /// <returns>Array containing Level Number integers.</returns>
      /// <remarks>This method is meant to parallel earlier implementations so that there is an API to 
      /// compare against the new method for locating Levels by Name.  The new API will return Level
      /// Numbers for all matching Levels whether those Levels have Names or are part of a Level Set
      /// named with the Name to locate.  The old API required that the matching Levels have Level Names,
      /// so this method provides that API.  This method is NOT recommended for use, since the Level 
      /// Numbers are dropped from Level Sets.</remarks>
      [System.Obsolete("Please use - GetLevelNumbersByName")]
      public static int[] GetLevelNumbersWithNames()
      {
         // The result stays an empty array when no active level has a name.
         int[] LevelNumbersWithNames = new int[0];
         int LevelsWithNamesCount = 0;
         int[] LevelNumbers = GetActiveLevelNumbers();
         bool[] LevelNamesFlags = new bool[LevelNumbers.Length];
         int x;

         // The first pass flags and counts the named levels, so the result array can be sized
         // exactly.
         for(x = 0; x < LevelNumbers.Length; x++)
         {
            // A null or empty name counts as unnamed.
            if (!string.IsNullOrEmpty(GetLevelName(LevelNumbers[x])))
            {
               LevelNamesFlags[x] = true;
               LevelsWithNamesCount++;
            }
            else
            {
               LevelNamesFlags[x] = false;
            }
         }

         if (LevelsWithNamesCount > 0)
         {
            int CopyIdx = 0;

            // The second pass copies the flagged numbers in their original order. For example,
            // active levels 1, 2 and 5 with names on 1 and 5 give {1, 5}.
            LevelNumbersWithNames = new int[LevelsWithNamesCount];
            for(x = 0; x < LevelNumbers.Length; x++)
            {
               if (LevelNamesFlags[x])
               {
                  LevelNumbersWithNames[CopyIdx] = LevelNumbers[x];
                  CopyIdx++;
               }
            }
         }

         return LevelNumbersWithNames;
      }

      /// <summary>
      /// Get Level Number by Name.  If Multiple Levels have the same name, 
      /// the first Level returned.  If no Level is found, 0 is returned.
      /// </summary>
      /// <param name="LevelName">Name to match.</param>
      /// <returns>Level Number.</returns>
      /// <remarks>This method is meant to parallel earlier implementations so that there is an API to 
      /// compare against the new method for locating Levels by Name.  The new API will return Level
      /// Numbers for all matching Levels whether those Levels have Names or are part of a Level Set
      /// named with the Name to locate.  The old API required that the matching Levels have Level
      /// Names or be loose in a Level Set, and only returned the first hit.  Since iteration though
      /// the matches would require individually verifying the Level Names against the get call, and 
      /// this is very inefficient to do, this method only exists to provide a comparison baseline
      /// for testing against the new API.  This method is NOT recommended for use.</remarks>
      [System.Obsolete("Please use - GetLevelNumbersByName")]
      public unsafe static int GetLevelNumber(string LevelName)
      {
         int Result;
         // The native copy of the name is freed once the lookup returns. Result is a plain int, so
         // it stays valid after the free.
         sbyte* LevelNameToLookUp = ConversionUtil.ToChar(LevelName);
         Result = Module1.get_level_number_from_name(LevelNameToLookUp);
         ConversionUtil.FreeNativeString(LevelNameToLookUp);
         return Result;
      }
      #endregion 
   }
   
}
