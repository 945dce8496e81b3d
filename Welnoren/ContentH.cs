using System;

namespace Welnoren
{
	/// <summary>
	/// ContentH 的摘要说明。
	/// 词库对象
	/// </summary>
	[System.Serializable]
	public class ContentH
	{
		public System.DateTime createTime;//创建时间
		public string Creator;//创建人
		public string Creatorsite;//创建人联系方式(电话/email等信息)
		public string description;//说明
		public bool isAllowChangeCreatorInfo;//是否可以改变创建人信息，若填写的信息，则允许维护者修改，且是首次使用时修改
		public string serial;//序列号
		public string country;//语言类型
		public string password;//词库的密码
		public string version;//词库版本
		public string subcategory;//词库子类型
		public bool isFree;//词库是否可用免费，
		public string type;//类型 是词库主类型,特别指定为"theaurus",是主类型
		/// <summary>
		/// The field initializer runs first and the constructor then overwrites it with the string
		/// "begin", so a new instance always starts with "begin" here. Readers must cast from
		/// object.
		/// </summary>
		public object wordGroupMaxID = new object();//每添加wordsgroup对象时，需要使该对象自动加1
		public System.Collections.Hashtable wordsGroupNameH = new System.Collections.Hashtable();//key为词语组中文名称,value为词语组的id号 模糊搜索匹配字段构成
		/// <summary>
		/// These collections are untyped, and every entry is serialized with this object, so
		/// anything stored in them must itself be serializable.
		/// </summary>
		public System.Collections.Hashtable conH = new System.Collections.Hashtable();//构建实际词库hash，key为词语串，value存储Hashtable,(key为词性，value为词语组ID)
		public System.Collections.Hashtable conH2 = new System.Collections.Hashtable();//构建实际词库hash，key为词语ID串，value存储Hashtable,(key为词性，value为词语组ID)
		public System.Collections.ArrayList reserveParsList = new System.Collections.ArrayList();//存放String对象

		public string reserve1;
		public ContentH()
		{
			//定义wordGroupMaxID初始值							
			wordGroupMaxID = "begin";//默认值
		}
	}
}
