using System;

namespace Welnoren
{
	/// <summary>
	/// WordsObject 的摘要说明。
	/// 词语组对象
	/// </summary>
	[System.Serializable]	
	public class WordsObject
	{
		public string wordsGroupID;//词语组ID 不是中文名字
		public int wordsGroupLevel = 0;//词语组优先级别，等级越高，优先级别越低
		/// <summary>
		/// A new instance holds null here, not the "" that means no name, so callers should check
		/// for both.
		/// </summary>
		public string wordsGroupName;//词语组中文名,若为""表示无词语组名称
		public System.Collections.Hashtable wordslist = new System.Collections.Hashtable();//key为wordObject的唯一标识，value为词语对象	
		public string mainWord;//主词
		public bool reciprocal;//可以反转应用？true表示任意两个词语对象之间允许替换，对位关系，false表示只有主词才允许替换其他的，主词到其他词语单向关系
		/// <summary>
		/// This stays DateTime.MinValue unless set after construction.
		/// </summary>
		public System.DateTime createTime;//词语组对象创建时间
		public System.Collections.ArrayList reserveParsList = new System.Collections.ArrayList();//存放String对象
		public string type;//类型
		public string reserve1;
		public WordsObject()
		{
			//无参构造器

		}
	}
}
