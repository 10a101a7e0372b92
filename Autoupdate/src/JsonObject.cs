/*
 * JsonObject keeps one JSON text string and answers queries and edits by inspecting and slicing
 * that string, with no separate parsed tree. Its kind (model, collection or single value) comes
 * from prefix tests against resource strings 0 and 6. Lookups split the text with the inherited
 * _GetCollection and wrap each piece in a throwaway JsonObject to read its Key and Value. Edits
 * find positions with IndexOf and rebuild rawjson from the parts before and after. Construct or
 * Set first, since every member reads rawjson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EVMEVO.Update
{
	public class JsonObject : JsonObjectModel
	{
		#region Members

		/// <summary>
		/// The only state; every property re-derives its answer from this text on each access, so
		/// nothing goes stale after an edit.
		/// </summary>
		private string rawjson;
		
		/// <summary>
		/// 獲取是否为值。【{} []】
		/// </summary>
		public bool isValue
		{
			get
			{
				// Whitespace-only text is no kind at all; any other text not starting with either
				// prefix counts as a value, including a single key/value piece.
				if (String.IsNullOrEmpty(rawjson.Trim())) return false;
				if (isModel) return false;
				if (isCollection) return false;
				return true;
			}
		}


		public bool isModel
		{
			get
			{
				if (String.IsNullOrEmpty(rawjson.Trim())) return false;
				// StartsWith runs on the untrimmed text, so leading whitespace makes this false
				// even when Trim finds content.
				return rawjson.StartsWith(GetResourceString(0));
			}
		}


		/// <summary>
		/// 获取是否为集合。【[] {[]:{}}】
		/// </summary>
		public bool isCollection
		{
			get
			{
				if (String.IsNullOrEmpty(rawjson.Trim())) return false;
				// Independent of isModel; isValue is true exactly when text is non-blank and
				// neither test passes.
				return rawjson.StartsWith(GetResourceString(6));
			}
		}


		/// <summary>
		/// 获取元素数。
		/// </summary>
		public int Count
		{
			get
			{
				if (String.IsNullOrEmpty(rawjson.Trim())) return 0;
				// A single value counts as one element; a model or collection counts its items.
				if (isValue) return 1;
				// Re-splits the whole text on every call, so a loop over Count repeats the work
				// each time.
				return GetCollection().Count;
			}
		}


		/// <summary>
		/// Object的Key。
		/// </summary>
		public string Key
		{
			get
			{
				string key = null;
				if (isValue)
				{
					// Models and collections have no Key of their own and yield null.
					key = _GetKey(rawjson);
				}
				return key;
			}
		}

		/// <summary>
		/// Object的Value。
		/// </summary>
		public string Value
		{
			get
			{
				string value = null;
				if (isValue)
				    value = _GetValue(rawjson);
				return value;
			}
			set
			{
				// Keeps everything up to and including the first ':' and swaps the rest. With a
				// colon at index 3, the first four characters stay. If there is no colon, IndexOf
				// gives -1, so the whole text is replaced.
				rawjson = rawjson.Substring(0, rawjson.IndexOf(':') + 1) + value;
			}
		}

		/// <summary>
		/// 获取、赋值JSON数据。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public virtual object this[object key]
		{
			get
			{
				object value = null;
				if (String.IsNullOrEmpty(rawjson.Trim()))
				{
					value = null;
				}
				else
				{
					// Exact type test, so boxed long or short keys are not ints; they fall to the
					// non-string branch and give null.
					bool keyisInt = (key.GetType() == typeof(int));

					if (keyisInt)
					{
						if ((int)key < 0)
						{
							value = null;
						}
						else if (isModel)
						{
							// On a model, an int key is the position of the entry, as on
							// assignment. For example, 2 gives the third entry's value.
							value = GetValue((int)key);
						}
						else
						{
							// On a non-model, index 0 means the object itself and larger indexes
							// give null; a collection has no Value, so it gives null here too.
							value = ((int)key == 0) ? Value : null;
						}
					}
					else
					{
						bool keyisString = (key.GetType() == typeof(string));
						if (isModel && keyisString)
						{
							// ContainsKey and GetValue each scan the pieces, so a hit costs two
							// passes.
							value = (ContainsKey(key.ToString())) ? GetValue(key.ToString()) : null;
						}
						else if (keyisString)
						{
							// A non-model returns its own Value for any string key, without
							// comparing it to Key.
							value = Value;
						}
						else
						{
							value = null;
						}
					}
				}

				return value;
			}
			set
			{
				// Assignment mode; Insert turns it into an add when the text is empty or the key
				// is absent.
				Insert(key, value, false);
			}
		}

		#endregion


		#region Methods

		public JsonObject() : this("") { }

		public JsonObject(object rawjson)
		{
			// Null becomes "", so rawjson is never null, which the unguarded Trim calls in other
			// members depend on.
			this.rawjson = rawjson == null ? "" : rawjson.ToString();
		}

		public void Set(object rawjson)
		{
			this.rawjson = rawjson == null ? "" : rawjson.ToString();
		}

		/// <summary>
		/// 获取全部Key。
		/// </summary>
		/// <returns></returns>
		public List<string> GetKeys()
		{
			// Non-models give null, not an empty list.
			if (!isModel) return null;
			List<string> ls = new List<string>();
			foreach (string m in _GetCollection(rawjson))
			{
				// Pieces that are not values have a null Key and are skipped, so this list can be
				// shorter than Count.
				string rkey = new JsonObject(m).Key;
				if(!String.IsNullOrEmpty(rkey)) ls.Add(rkey);
			}
			return ls;
		}

		/// <summary>
		/// 是否包含Key，只用于Object数据。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool ContainsKey(string key)
		{
			#region 防止异常
			//	非Object数据时比较自身的Key。
			if (!isModel) return key == Key;
			#endregion

			List<string> ls = GetKeys();

			#region 字符串键值
			foreach (string m in ls)
				if (key == m) return true;
			#endregion

			//	找不到返回False。
			return false;
		}

		/// <summary>
		/// 获取Object数据中Key的Value数据。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public string GetValue(string key)
		{
			// Gives "" for a non-model, an empty key or no match, unlike GetValue(int), which uses
			// null; with duplicate keys the first piece wins.
			string rtn_value = "";
			//	防止非Object数据出现异常。
			if (!isModel)
			{
				rtn_value = "";
			}
			else if (String.IsNullOrEmpty(key))
			{
				rtn_value = "";
			}
			else
			{
				foreach (string m in _GetCollection(rawjson))
				{
					if ((new JsonObject(m)).isValue)
					{
						if ((new JsonObject(m)).Key == key)
						{
							rtn_value = new JsonObject(m).Value;
							break;
						}
					}
				}
			}
			
			return rtn_value;
		}

		/// <summary>
		/// 只针对Object数据，通过索引获取值。
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public string GetValue(int index)
		{
			string rtn_value = null;
			if (!isModel)
			{
				// On a non-model the index is ignored.
				rtn_value = Value;
			}
			else
			{
				// The index goes straight to the piece list with no bounds check, so callers must
				// keep it within 0 to Count-1.
				string json = _GetCollection(rawjson)[index];
				JsonObject jo = new JsonObject(json);

				if (jo.isValue)
				{
					rtn_value = jo.Value;
				}
				else
				{
					rtn_value = null;

				}
			}
			
			return rtn_value;
		}

		/// <summary>
		/// Mirrors GetValue(int); Insert uses it to turn a numeric key into a name.
		/// </summary>
		public string GetKey(int index)
		{
			string rtn_value = null;
			if (!isModel)
			{
				rtn_value = Key;
			}
			else
			{
				string json = _GetCollection(rawjson)[index];
				JsonObject jo = new JsonObject(json);

				if (jo.isValue)
				{
					rtn_value = jo.Key;
				}
				else
				{
					rtn_value = null;

				}
			}

			return rtn_value;
		}

		/// <summary>
		/// 获取JsonObject
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public JsonObject GetJson(string key)
		{
			JsonObject rtn_value = null;
			//	防止非Object数据出现异常。
			if (!isModel)
			{
				rtn_value = null;
			}
			else
			{
				if (!String.IsNullOrEmpty(key))
				{
					foreach (string m in _GetCollection(rawjson))
					{
						if ((new JsonObject(m)).isValue)
						{
							if ((new JsonObject(m)).Key == key)
							{
								JsonObject v = new JsonObject((new JsonObject(m)).Value);
								// Only a nested model is returned; a collection under the key
								// gives null here and is reached through GetCollection(string).
								rtn_value = v.isModel ? v : null;
								break;
							}
						}
					}
				}
				else
				{
					rtn_value = null;
				}
			}

			return rtn_value;
		}

		/// <summary>
		/// 获取JsonObject
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public JsonObject GetJson(int index)
		{
			JsonObject rtn_value = null;
			if (isModel)
			{
				string json = _GetCollection(rawjson)[index];

				// Pieces of fewer than two characters give null. A piece "5" gives null, but "12"
				// is wrapped whatever its kind.
				if (json.Length < 2)
				{
					rtn_value = null;
				}
				else
				{
					rtn_value = new JsonObject(json);
				}
			}
			else
			{
				rtn_value = null;
			}


			return rtn_value;
		}

		/// <summary>
		/// 获取Key对应的Collection数据。
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public JsonObject GetCollection(string key)
		{
			JsonObject rtn_value = null;

			//	防止非Object数据出现异常。
			if (!isModel)
			{
				rtn_value = null;
			}
			else
			{
				if (!String.IsNullOrEmpty(key))
				{
					foreach (string m in _GetCollection(rawjson))
					{
						if ((new JsonObject(m)).isValue)
						{
							if ((new JsonObject(m)).Key == key)
							{
								var v = new JsonObject(new JsonObject(m).Value );
								// Same lookup as GetJson(string), but the value must pass the
								// collection test instead.
								if (v.isCollection)
								{
									rtn_value = v;
								}
								else
								{
									rtn_value = null;
								}
								break;
							}
						}
					}
				}
				else
				{
					rtn_value = null;
				}
			}



			return rtn_value;
		}

		public bool IsCollection(string key)
		{
			bool rtn_value = false;
			//	防止非Object数据出现异常。
			if (!isModel)
			{
				rtn_value = false;
			}
			else
			{
				if (!String.IsNullOrEmpty(key))
				{
					foreach (string m in _GetCollection(rawjson))
					{
						JsonObject jo = new JsonObject(m);

						if (jo.isValue)
						{
							if (jo.Key == key)
							{
								JsonObject v = new JsonObject(jo.Value);

								// Only the first piece with the key decides the result.
								rtn_value = v.isCollection;
								break;
							}
						}
					}
				}
				else
				{
					rtn_value = false;
				}
			}

			return rtn_value;
		}

		/// <summary>
		/// 获取Collection数据。
		/// </summary>
		/// <returns></returns>
		public List<JsonObject> GetCollection()
		{
			List<JsonObject> ls = new List<JsonObject>();
			// A value has no children, so the list is empty; a blank text still goes through the
			// split.
			if (isValue) return ls;
			foreach (string m in _GetCollection(rawjson))
			{
				// TrimStart lets each element's prefix tests see its first real character.
				ls.Add(new JsonObject(m.TrimStart()));
			}

			return ls;
		}

		/// <summary>
		/// 添加Object子项。
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void Add(string key, string value)
		{
			// If the key already exists in a model, Insert turns this into an assignment.
			Insert(key, value, true);
		}

		/// <summary>
		/// 添加Collection子项。
		/// </summary>
		/// <param name="key"></param>
		/// <param name="value"></param>
		public void Add(JsonObject json)
		{
			// A null key makes Insert append the text bare, with no key prefix.
			Insert(null, json.ToString(), true);
		}

		/// <summary>
		/// 删除Json元素。Object数据通过Key删除。
		/// </summary>
		/// <param name="key"></param>
		public void Remove(string key)
		{
			bool bCanClear = true;
			string value = String.Empty;

			int nBefore = -1;

			string json_begin = "";
			string json_end = "";


			// Absent keys leave the text untouched.
			if (!ContainsKey(key)) return;

			value = GetValue(key.ToString());
			if (value == null) value = "";

			//	获取头位置。
			nBefore = rawjson.IndexOf(GetResourceString(12) + key.ToString() + GetResourceString(12));

			json_begin = rawjson.Substring(0, nBefore);

			//	计算位置。
			nBefore += key.ToString().Length + value.Length + 1 + 2;

			json_end = rawjson.Substring(nBefore, rawjson.Length - nBefore);

			// At most one resource string 18 separator is dropped: the one after the entry if
			// present, otherwise the one before it.
			bool bClearEnd = json_end.StartsWith(GetResourceString(18)) & bCanClear;
			if (bClearEnd)
			{
				json_end = json_end.Substring(1);
				bCanClear = false;
			}

			bool bClearTail = json_begin.EndsWith(GetResourceString(18)) & bCanClear;
			if (bClearTail)
				json_begin = json_begin.Substring(0, json_begin.Length - 1);

			rawjson = json_begin + json_end;
		}

		/// <summary>
		/// 只针对Object数据，删除指定的Json元素。
		/// </summary>
		/// <param name="key"></param>
		public void Remove(JsonObject json)
		{
			string begin = null;
			string end = null;
			int nBefore = 0;

			if (!isModel) return;

			// Matches the first occurrence of the element's exact text; if it is not found,
			// nothing changes.
			nBefore = rawjson.IndexOf(json.ToString());

			if (nBefore < 0) return;

			begin = rawjson.Substring(0, nBefore);

			nBefore += json.ToString().Length;

			end = rawjson.Substring(nBefore, rawjson.Length - nBefore);

			bool bCanClear = true;

			// Same single-separator removal as Remove(string).
			bool bClearEnd = end.StartsWith(GetResourceString(18)) & bCanClear;
			if (bClearEnd)
			{
				end = end.Substring(1);
				bCanClear = false;
			}

			bool bClearTail = begin.EndsWith(GetResourceString(18)) & bCanClear;
			if (bClearTail)
				begin = begin.Substring(0, begin.Length - 1);

			rawjson = begin + end;
		}

		/// <summary>
		/// 序列化String。
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returns the text as edited, without reformatting; Add(JsonObject) inserts exactly
			// this.
			return rawjson;
		}

		/// <summary>
		/// Assign mode (add false) and add mode call each other: assign falls back to add when the
		/// text is empty or the key is missing, and add switches to assign when the key exists.
		/// </summary>
		private void Insert(object key, object value, bool add)
		{

			#region 赋值
			if (!add)
			{
				//	无效Json时【长度为0】，改为添加。
				if (String.IsNullOrEmpty(rawjson.Trim()))
				{
					Insert(key, value, true);
					return;
				}

				#region Int
				if (key.GetType() == typeof(int) && (int)key < 0)
				{
					// Negative numeric keys throw, with resource string 24 as the message.
					throw new Exception(GetResourceString(24));
				}
				#endregion

				if (!isModel)
				{
					// A non-model has one value, so the key is ignored and that value is replaced.
					Value = value.ToString();
					return;
				}

				if (key.GetType() == typeof(int))
				{
					// From here on, a numeric key works as the name of the entry at that position.
					key = GetKey((int)key);
				}

				//	是否存在Key。
				if (!ContainsKey(key.ToString()))
				{
					Insert(key, value, true);
					return;
				}

				string pri_value = GetValue(key.ToString());

				//	计算位置。
				int nBefore = rawjson.IndexOf(GetResourceString(12) + key.ToString() + GetResourceString(12));
				// Moves past the key and three more characters to the start of the old value. A
				// match at 10 with key "ab" gives 15; an old value of length 3 puts the end part
				// at 18.
				nBefore += key.ToString().Length + 1 + 2;

				string begin = rawjson.Substring(0, nBefore);

				nBefore += pri_value.Length;

				string end = rawjson.Substring(nBefore, rawjson.Length - nBefore);

				string text = value.ToString();
				// Text with a comma that does not start like a model or collection is wrapped in
				// resource string 12 on both sides.
				if (text.IndexOf(',') > -1 && !text.StartsWith(GetResourceString(0)) && !text.StartsWith(GetResourceString(6)))
				{
					value = string.Concat(GetResourceString(12), value, GetResourceString(12));
				}

				rawjson = string.Concat(begin, value, end);
				return;
			}
			#endregion

			#region 添加
			string strValue = value.ToString();
			// Same wrapping as in assignment, but only for keyed entries; bare collection elements
			// are never wrapped.
			if (strValue.IndexOf(',') > -1 && key != null && !strValue.StartsWith(GetResourceString(0)) && !strValue.StartsWith(GetResourceString(6)))
			{
				value = string.Concat(GetResourceString(12), value, GetResourceString(12));
			}

			string coll = string.Concat(new object[] { GetResourceString(12), key, GetResourceString(40), value });

			//	集合子项没有Key。
			if (key == null)
			{
				coll = value.ToString();
			}

			//	无效Json时【长度为0】。
			if (rawjson == "")
			{
				rawjson = coll;
				return;
			}

			if (!isModel && key != null)
			{
				if (key.ToString() == Key)
				{
					Value = value.ToString();
					return;
				}

				// A value with a different key is wrapped between resource strings 0 and 48 so the
				// new entry can be appended as a sibling.
				rawjson = GetResourceString(0) + rawjson + GetResourceString(48);
			}

			//	已存在Key时改为赋值。
			if (isModel && key != null && ContainsKey(key.ToString()))
			{
				Insert(key, value, false);
				return;
			}

			// Inserts just before the last character, and adds the resource string 18 separator
			// only when the text is longer than two characters.
			rawjson = rawjson.Insert(rawjson.Length - 1, (rawjson.Length > 2 ? GetResourceString(18) : "") + coll);
			#endregion
		}

		#endregion


		#region Shell

		internal static string GetResourceString(int index)
		{
			// Supplies every structural string used above; this file uses indexes 0, 6, 12, 18,
			// 24, 40 and 48.
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(index);
		}

		#endregion

	}
}
