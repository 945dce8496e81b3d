/*
 * Holds one serializable word entry with its text, priority level and part of speech, plus a list
 * of replace rules and spare reserve fields.
 */
using System;

namespace Welnoren
{
	/// <summary>
	/// WordObject 的摘要说明。
	/// </summary>
	[System.Serializable]
	public class WordObject
	{		
		public string word;//词
		public int woldLevel = 0;//优先级别，数值越大，表示优先级别越高、关键字等，往往设置为最高优先级2，而"的,了,一，么"等词往往只能做组合词而不能被替换，设置为最低优先级0
		public string partofspeech;//词性,为""值表示词性未知
		public System.Collections.ArrayList replaceRuleList = new System.Collections.ArrayList();//替换规则列表，存放RuleReplace对象实例
		public System.Collections.ArrayList reserveParsList = new System.Collections.ArrayList();//存放String对象	
		public string reserve1;

		public WordObject()
		{

		}

	}
}
