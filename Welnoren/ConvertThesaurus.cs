/*
 * Saves a ContentH thesaurus to a file with binary serialization and loads it back. Each public
 * method puts its input in static fields, starts a worker thread, and keeps pumping Windows Forms
 * messages until the worker changes a status field from zero. Save and load use separate static
 * field sets. ContentGlobal only holds a static current thesaurus and file path for other code.
 */
using System;

namespace Welnoren
{
	public class ContentGlobal
	{
		public static ContentH contentH;

		public ContentGlobal()
		{
		}
		public static string currentCHfile = "";
	}

	public class ConvertThesaurus
	{
		private static ContentH lsch = null;
		private static string lsfile = null;
		/// <summary>
		/// Save status: 0 while the thread runs, 1 on success, -1 on any exception.
		/// </summary>
		private static int rett = 0;

		private static ContentH lsch1 = null;
		private static string lsfile1 = null;
		private static int rett1 = 0;

		/**保存词库
		 * 返回"true"表示成功，"false"表示失败*/
		public static string saveThesaurusLibrary(ContentH nowCH,string file)
		{
			lsch = nowCH;
			lsfile = file;

			//采用线程调用要求不高，文件逻辑上没发生冲突
			rett = 0;
			System.Threading.ThreadStart TS = new System.Threading.ThreadStart(saveThread);
			System.Threading.Thread Thread = new System.Threading.Thread(TS);
			Thread.Start();
			// Exits only once saveThread sets rett; DoEvents keeps the UI responding meanwhile.
			while(rett == 0)
			{
				System.Windows.Forms.Application.DoEvents();
			}
			if(rett == 1)
			{
				return "true";
			}
			else
			{
				return "false";
			}
				
		}//end方法###########################

		private static void saveThread()
		{
			System.IO.FileStream myFileStream = null;
			try
			{			

				// FileMode.Create truncates an existing file, so a failed write can leave it
				// partial.
				myFileStream = new System.IO.FileStream(lsfile,System.IO.FileMode.Create);

				System.Runtime.Serialization.IFormatter lsFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

				lsFormatter.Serialize(myFileStream,lsch);
				//ok
				rett = 1;
			}
			catch(Exception)
			{
				rett = -1;
			}
			finally
			{
				if(myFileStream != null) myFileStream.Close();
			}
		}


		/**加载词库
		 * 成功返回词库引用，失败返回null*/
		public static ContentH loadThesaurusLibrary(string file)
		{
			lsfile1 = file;

			//采用线程调用要求不高，文件逻辑上没发生冲突
			rett1 = 0;
			System.Threading.ThreadStart TS = new System.Threading.ThreadStart(loadThread);
			System.Threading.Thread Thread = new System.Threading.Thread(TS);
			Thread.Start();
			while(rett1 == 0)
			{
				System.Windows.Forms.Application.DoEvents();
			}

			return lsch1;		
		}//end方法###########################

		private static void loadThread()
		{
			System.IO.FileStream myFileStream = null;
			try
			{			

				myFileStream = new System.IO.FileStream(lsfile1,System.IO.FileMode.Open);

				System.Runtime.Serialization.IFormatter lsFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				lsFormatter.Binder = new ThesaurusBinder();

				// A stream whose root is not a ContentH throws on the cast, is caught, and gives
				// null.
				lsch1 = (ContentH)lsFormatter.Deserialize(myFileStream);

			}
			catch(Exception)
			{
				lsch1 = null;
			}
			finally
			{
				if(myFileStream != null) myFileStream.Close();
			}
			// Set after finally, on success or failure, so the waiting loop returns only after
			// lsch1 is assigned and the stream closed.
			rett1 = 1;
		}

		/**Allows only the types a thesaurus holds: this assembly's, and the Hashtable and ArrayList of their fields*/
		private sealed class ThesaurusBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// With false, an unresolvable name yields null rather than throwing, and reaches
				// the exception below.
				Type found = Type.GetType(typeName + ", " + assemblyName, false);
				if(found != null && (found.Assembly == typeof(ContentH).Assembly
					|| found == typeof(System.Collections.Hashtable)
					|| found == typeof(System.Collections.ArrayList)))
				{
					return found;
				}
				throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
			}
		}

	}//end类###############
}//end包################
