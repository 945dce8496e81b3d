/*
 * Saves and loads a PhrasesObject, a two-level string dictionary, to a file with protobuf. The
 * file work runs on a worker thread while the calling thread pumps Windows Forms messages until a
 * static status flag leaves 0. Saving returns "true" or "false" as a string, and loading returns
 * the object or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Threading;
using ProtoBuf;

namespace Cmain{
	public class OprtLanguage{
		public static PhrasesObject myTask=null;

		//序列化
		private static PhrasesObject _mySet=null;
		private static String lsfile=null;
		/// <summary>
		/// Status flag: 0 while the worker runs, 1 on success and -1 on any exception.
		/// </summary>
		private static int rett=0;
		public static String favSerializer(PhrasesObject _set,string path){
			_mySet = _set;
			lsfile=path;
			rett=0;
			ThreadStart fstart=new ThreadStart(saveThread);
			Thread saveWorker=new Thread(fstart);
			saveWorker.Start();
			// DoEvents keeps the UI processing messages while this loop busy-waits on rett.
			while(rett==0){
				Application.DoEvents();			
			}
			if(rett==1){
				return "true";
			}else{
				return "false";
			}
		}
		private static void saveThread(){
			try{
				using (FileStream file = File.Create(lsfile))
				{
					ProtoBuf.Serializer.Serialize<PhrasesObject>(file, _mySet);
					file.Close();
				}
				rett = 1;
			}catch (Exception) {
				// Any failure, such as a bad path, surfaces only as "false".
				rett = -1;
			}
		}

		//反序列化
		private static PhrasesObject _mySet1 = null;
		private static String lsfile1 = null;
		private static int rett1 = 0;
		public static PhrasesObject favDeserialize(String file){
			lsfile1 = file;
			rett1 = 0;
			ThreadStart fstart = new ThreadStart(loadThread);
			Thread loadWorker = new Thread(fstart);
			loadWorker.Start();
			while(rett1 == 0){
				Application.DoEvents();
			}
			// This is null after a failed load, because loadThread clears _mySet1 before setting
			// -1.
			return _mySet1;
		}
		private static void loadThread(){
			try{
				using (FileStream file = File.OpenRead(lsfile1))
				{
					_mySet1 = ProtoBuf.Serializer.Deserialize<PhrasesObject>(file);
					file.Close();
				}
				rett1 = 1;
			}catch (Exception ex) {
				_mySet1 = null;
				rett1 = -1;
				MessageBox.Show(ex.ToString());
			}
		}
	}

	[ProtoContract]
	public class PhrasesObject
	{
		/// <summary>
		/// Tag 1 fixes the protobuf field number, so changing it stops already saved files from
		/// loading this field.
		/// </summary>
		[ProtoMember(1)]
		public Dictionary<String, Dictionary<String, String>> myDic = new Dictionary<string, Dictionary<string, string>>();
	}
}
