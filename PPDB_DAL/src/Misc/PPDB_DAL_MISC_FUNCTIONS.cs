/*
 * Builds a folder on disk for a new record and fills it from a template tree under the install
 * directory. Construct_Server_Folder creates the target path, reads the install directory from a
 * new PPDB_DAL_REGISTRY_SET, and passes the Customer or Vendor template folder to copyDirectory,
 * which copies subfolders recursively and overwrites files. File-system failures are rethrown as
 * PPDB_DAL_Create_Directory_Exception or PPDB_DAL_Copy_Directory_Exception, with a fixed
 * description put before the inner message. Construct_Server_Folder turns copy failures into the
 * create-directory exception. Construct_GUID stands apart and only returns a new random GUID
 * string.
 */
using System;

using PPDB_DAL.Exceptions.Misc;

namespace PPDB_DAL.Misc
{
	/// <summary>
	/// Summary description for PPDB_DAL_MISC_FUNCTIONS.
	/// </summary>
	public class PPDB_DAL_MISC_FUNCTIONS
	{
		public PPDB_DAL_MISC_FUNCTIONS()
		{
		}
		
		//Copy Directory Utility Function
		private static void copyDirectory(string Src, string Path_In) 
		{

			//Function Takes two parameters, Src is the source directory to copy,
			//and the destination path where to create the subdirectory and copy the Src Directory to

			if (Path_In[Path_In.Length - 1] != System.IO.Path.DirectorySeparatorChar) 
			{
				// The destination must end in a separator because names are appended by plain
				// concatenation below: "D:\Out" becomes "D:\Out\", so "a.txt" lands at
				// "D:\Out\a.txt" and not at "D:\Outa.txt". An empty Path_In throws
				// IndexOutOfRangeException and a null one throws NullReferenceException here,
				// before any wrapping.
				Path_In = Path_In + System.IO.Path.DirectorySeparatorChar;
			}
		
					// if Dest directory does not exist, create it

			if (!System.IO.Directory.Exists(Path_In)) 
			{

				// Runs only when the destination is missing. The catch order puts derived types
				// first (PathTooLong and DirectoryNotFound before IOException, ArgumentNull before
				// Argument), since C# rejects a base catch placed ahead of a derived one.
				try
				{
					System.IO.Directory.CreateDirectory(Path_In);
				}
				catch(ArgumentNullException e)
				{
					throw new PPDB_DAL_Create_Directory_Exception("Path is a null reference - " + e.Message.ToString());
				}
				catch(System.IO.PathTooLongException e)
				{
				throw new PPDB_DAL_Create_Directory_Exception("The length of path or the absolute path information for path exceeds the system-defined maximum length. - " + e.Message.ToString());
				}
				catch(System.IO.DirectoryNotFoundException e)
				{
					throw new PPDB_DAL_Create_Directory_Exception("The specified path was not found. - " + e.Message.ToString());
				}
				catch(System.IO.IOException e)
				{
				throw new PPDB_DAL_Create_Directory_Exception("The directory specified by path is read-only or is not empty. - " + e.Message.ToString());
				}
				catch(System.Security.SecurityException e)
				{
				throw new PPDB_DAL_Create_Directory_Exception("The caller does not have the required permission. - " + e.Message.ToString());
				}
				catch(ArgumentException e)
				{
				throw new PPDB_DAL_Create_Directory_Exception("Path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. - " + e.Message.ToString());
				}
				catch(NotSupportedException e)
				{
					throw new PPDB_DAL_Create_Directory_Exception("Creating a directory with only the colon (:) character was attempted. - " + e.Message.ToString());
				}
				catch(Exception e)
				{
					throw new PPDB_DAL_Create_Directory_Exception("An unknown Exception was encountered. - " + e.Message.ToString());
				}
			}
		
			// Lists both files and subdirectories of Src as full paths. This call sits outside any
			// try, so a missing or unreadable Src surfaces as the raw System.IO exception and not
			// as a copy exception.
			string[] files = System.IO.Directory.GetFileSystemEntries(Src);

			foreach (string Element in files) 
			{
				// A subdirectory recurses with the destination Path_In plus its own last name
				// segment. The recursive call creates that folder itself, so a create failure deep
				// in the tree arrives as PPDB_DAL_Create_Directory_Exception.
				if (System.IO.Directory.Exists(Element))  // Sub directories
					copyDirectory(Element, Path_In + System.IO.Path.GetFileName(Element));

				else // Files in directory
				{
					try
					{
						// The third argument true overwrites an existing destination file, so
						// copying into a populated folder replaces same-named files and keeps
						// extra ones.
						System.IO.File.Copy(Element, Path_In + System.IO.Path.GetFileName(Element), true);
					}
					catch(System.Security.SecurityException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("The caller does not have the required permission. - " + e.Message.ToString());
					}
					catch(ArgumentNullException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("SourceFileName or destFileName is a null reference - " + e.Message.ToString());
					}
					catch(ArgumentException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("SourceFileName or destFileName is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. or sourceFileName or destFileName specifies a directory. - " + e.Message.ToString());
					}
					catch(System.IO.PathTooLongException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("The length or the absolute path information for sourceFileName or destFileName exceeds the system-defined maximum length. - " + e.Message.ToString());
					}
					catch(System.IO.DirectoryNotFoundException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("Directory information specified in sourceFileName or destFileName was not found. - " + e.Message.ToString());
					}
					catch(System.IO.FileNotFoundException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("sourceFileName was not found. - " + e.Message.ToString());
					}
					catch(System.IO.IOException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("destFileName is read-only, or destFileName exists and overwrite is false. or An I/O error has occurred. - " + e.Message.ToString());
					}
					catch(NotSupportedException e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("sourceFileName or destFileName contains a colon (:) in the middle of the string. - " + e.Message.ToString());
					}
					catch(Exception e)
					{
						throw new PPDB_DAL_Copy_Directory_Exception("General Exception. - " + e.Message.ToString());
					}
				}
			}
		}

		public string Construct_GUID()
		{
			// NewGuid gives a random value, and ToString with no format yields 36 characters: 32
			// hex digits in 8-4-4-4-12 groups joined by hyphens.
			string GUID = System.Guid.NewGuid().ToString();
			return GUID;
		}

		/// <summary>
		/// Returns 0 on success; every failure is reported by exception instead of a return code.
		/// </summary>
		public int Construct_Server_Folder(string Path_In, PPDB_DAL.Enums.Create_Folder_Types Folder_Type)
		{
		//Create Folder on Server at Path_In location to place files, copy subfiles to directory
		//from source specified by Folder_Type	


			//Create the path on the server
			try
			{
				// CreateDirectory also creates missing parent folders and does not fail when the
				// path already exists, so an existing customer or vendor folder is reused and
				// filled again.
				System.IO.Directory.CreateDirectory(Path_In);
			}
			catch(ArgumentNullException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("Path is a null reference - " + e.Message.ToString());
			}
			catch(System.IO.PathTooLongException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("The length of path or the absolute path information for path exceeds the system-defined maximum length. - " + e.Message.ToString());
			}
			catch(System.IO.DirectoryNotFoundException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("The specified path was not found. - " + e.Message.ToString());
			}
			catch(System.IO.IOException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("The directory specified by path is read-only or is not empty. - " + e.Message.ToString());
			}
			catch(System.Security.SecurityException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("The caller does not have the required permission. - " + e.Message.ToString());
			}
			catch(ArgumentException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("Path is a zero-length string, contains only white space, or contains one or more invalid characters as defined by InvalidPathChars. - " + e.Message.ToString());
			}
			catch(NotSupportedException e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("Creating a directory with only the colon (:) character was attempted. - " + e.Message.ToString());
			}
			catch(Exception e)
			{
				throw new PPDB_DAL_Create_Directory_Exception("An unknown Exception was encountered. - " + e.Message.ToString());
			}

		//Copy over directory structure and files for component
		//from the template folder in the install directory
	PPDB_DAL_REGISTRY_SET Registry_Set = new PPDB_DAL_REGISTRY_SET();

		// With an install directory of "C:\App", the Customer case copies from
		// "C:\App\Resources\Templates\Customer\". The registry object is built just before this
		// switch, so a missing registry key fails after Path_In was already created.
		switch(Folder_Type)
		{
				case PPDB_DAL.Enums.Create_Folder_Types.Customer:

					try
					{
						copyDirectory(Registry_Set.MMS_Install_Directory + "\\Resources\\Templates\\Customer\\",
							Path_In);
					}
					catch(PPDB_DAL_Copy_Directory_Exception e)
					{
						// Only copy exceptions are converted here; a create-directory exception
						// from a nested folder passes through unchanged, so callers need only
						// catch the create-directory type for both.
						throw new PPDB_DAL_Create_Directory_Exception("Unable to Complete Directory Copy - " + e.Message.ToString());
					}

					break;

				case PPDB_DAL.Enums.Create_Folder_Types.Vendor:

					try
					{
						copyDirectory(Registry_Set.MMS_Install_Directory + "\\Resources\\Templates\\Vendor\\",
							Path_In);
					}
					catch(PPDB_DAL_Copy_Directory_Exception e)
					{
						throw new PPDB_DAL_Create_Directory_Exception("Unable to Complete Directory Copy - " + e.Message.ToString());
					}

					break;

				default:

					// Path_In has already been created above, so an unrecognised Folder_Type
					// leaves an empty folder behind when this throws.
					throw new PPDB_DAL_Create_Directory_Exception("Unknown PPDB DAL Object Passed as Parameter.");
		}
			return 0;
		}
	}
}
