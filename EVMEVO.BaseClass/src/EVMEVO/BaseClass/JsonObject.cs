/*
 * Holds one piece of JSON as raw text and reads or edits it with string operations instead of a
 * parsed tree. The text's first character decides its kind: '{' makes it a model, '[' a
 * collection, and any other non-blank text a value, read as one key:value pair. Lookups split the
 * current level with the base class's _GetCollection and wrap each piece in a new JsonObject to
 * read its Key and Value, so every call parses the text again. Edits made through the indexer
 * setter, Add and Remove rebuild rawjson by cutting and joining substrings, with GetItem locating
 * where an entry sits.
 */
using System;
using System.Collections.Generic;

namespace EVMEVO.BaseClass
{
    /// <summary>  
    /// JSON模型类：本身是一段JSON或数组，由这个对象开始分支
    /// </summary>  
    public class JsonObject : JsonObjectModel
    {
        /// <summary>
        /// The only state of the object; every property and method reads this text again on each
        /// call, and the constructors and Set turn null into an empty string so it is never null.
        /// </summary>
        private string rawjson;
        /// <summary>  
        /// 判断该对象是否为值类型  
        /// </summary>  
        /// <returns></returns>  
        public bool isValue
        {
            get
            {
                // Blank text is none of the three kinds. Text with leading whitespace before '{'
                // or '[' counts as a value, because isModel and isCollection test the untrimmed
                // start.
                return (rawjson.Trim() != "") && (!isModel && !isCollection);
            }
        }

        /// <summary>  
        /// 判断该对象是否为子JSON  
        /// </summary>  
        /// <returns></returns>  
        public bool isModel
        {
            get
            {
                if ((rawjson.Trim() != "") && rawjson.StartsWith("{"))
                {
                    return true;
                }
                else { return false; }

            }
        }

        /// <summary>  
        /// 判断该对象是否为子集合  
        /// </summary>  
        /// <returns></returns>  
        public bool isCollection
        {
            get
            {
                if ((rawjson.Trim() != "") && rawjson.StartsWith("["))
                {
                    return true;
                }
                else { return false; }

            }
        }

        /// <summary>  
        /// 获取集合的长度  
        /// </summary>  
        /// <returns>空对象返回0，model返回1，其它返回子节点总数</returns>  
        public int Count
        {
            get
            {
                // A bare value yields 0 as well, through the else branch, because GetCollection
                // returns an empty list whenever isValue is true.
                if (rawjson.Trim() == "")
                {
                    return 0;
                }
                else if (isModel)
                {
                    return 1;
                }
                else
                {
                    // For a collection this is the number of pieces _GetCollection splits the text
                    // into.
                    return GetCollection().Count;
                }

            }

        }

        /// <summary>  
        /// 获取当前对象的键值  
        /// </summary>  
        /// <returns></returns>  
        public string Key
        {
            get
            {
                if (isValue)
                {
                    return _GetKey(rawjson);
                }
                else
                {
                    return null;
                }

            }

        }

        /// <summary>  
        /// 将value类型对象的Value字段作为字符串返回 
        /// JSON模型不能返回值 
        /// </summary>  
        /// <returns></returns>  
        public string Value
        {
            get
            {
                if (isValue)
                {
                    return _GetValue(rawjson);
                }
                else
                {
                    return null;
                }

            }

            set
            {
                // Keeps everything up to and including the first colon and swaps the rest. For
                // "a":1, setting "2" gives "a":2. With no colon, IndexOf gives -1, so the prefix
                // is empty and the text becomes just the new value.
                this.rawjson = rawjson.Substring(0, rawjson.IndexOf(':') + 1) + value;
            }
        }

        /// <summary>  
        /// 提供基于Key 的 转换  
        /// </summary>  
        /// <returns></returns>  
        public virtual object this[object key]
        {
            get
            {
                // A blank object answers null before the key is inspected. Otherwise a null key
                // throws at GetType.
                if (rawjson.Trim() == "")
                {
                    return null;
                }
                if (key.GetType() == typeof(int))
                {
                    // Negative positions are refused here, so GetValue(int) is never called with
                    // one. A position past the end still reaches the list indexer and throws
                    // ArgumentOutOfRangeException.
                    if ((int)key < 0)
                        return null;
                    // On a model, an int key is the position of the entry.
                    if (isModel)
                        return GetValue((int)key);
                    // Outside a model only position 0 exists. On a collection this still gives
                    // null, since Value answers only for a bare pair.
                    if ((int)key == 0)
                        return Value;
                    return null;
                }
                if (key.GetType() == typeof(string))
                {
                    // A non-model object returns its own Value whatever string is passed, without
                    // comparing the key.
                    if (!isModel) return Value;
                    // The ContainsKey check makes a missing key give null, whereas
                    // GetValue(string) alone would give an empty string.
                    if (!ContainsKey(key.ToString())) return null;
                    return GetValue(key.ToString());
                }
                return null;
            }
            set
            {
                // The setter replaces an existing entry or adds a new one. See Insert with add set
                // to false.
                Insert(key, value, false);
            }
        }

        /// <summary>  
        /// 默认构造函数  
        /// </summary>  
        public JsonObject() : this("") { }

        /// <summary>  
        /// 通过一段JSON 初始化对象  
        /// </summary>  
        /// <param name="rawjson">原始JSON数据</param>  
        public JsonObject(object rawjson)
        {
            // ToString is taken from any object, so a number or a JsonObject can be passed as well
            // as a string.
            this.rawjson = rawjson == null ? "" : rawjson.ToString();
        }
        /// <summary>  
        /// 设置该对象的内容  
        /// </summary>  
        /// <param name="rawjson">原始JSON数据</param>  
        public void Set(Object rawjson)
        {
            this.rawjson = rawjson == null ? "" : rawjson.ToString();
        }

        /// <summary>  
        /// 返回对象Key的列表  
        /// </summary>  
        /// <returns>由Key字符串组成的List</returns>  
        public List<string> GetKeys()
        {
            // Only a model has keys; a value or a collection returns null rather than an empty
            // list.
            if (!isModel) return null;
            List<string> list = new List<string>();
            List<string> json = _GetCollection(rawjson);
            foreach (string item in json)
            {
                // Each piece is wrapped so its key can be read. Pieces that are not pairs give a
                // null Key and are skipped, as are empty keys.
                var _key = new JsonObject(item).Key;
                if (!String.IsNullOrEmpty(_key))
                    list.Add(_key);
            }
            return list;
        }

        /// <summary>  
        /// 返回该对象是否包含某个Key  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <returns>bool</returns>  
        public bool ContainsKey(string key)
        {
            List<string> list;
            if (!isModel)
            {
                // A bare pair contains only its own key. For a collection Key is null, so only a
                // null key matches.
                return key == Key;
            }
            list = GetKeys();
            foreach (string item in list)
            {
                if (key == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>  
        /// 通过一个Key返回该Key对应的JSON  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <returns></returns>  
        public string GetValue(string key)
        {
            List<string> _list;
            // A miss returns an empty string, not null, in each case: empty key, non-model, or no
            // matching pair.
            if (string.IsNullOrEmpty(key)) { return ""; }
            if (!isModel) return "";
            _list = _GetCollection(rawjson);
            foreach (string _jsonstr in _list)
            {
                var _json = new JsonObject(_jsonstr);
                if (_json.isValue)
                {
                    // The first pair with this key wins, so later duplicates are never read.
                    if (_json.Key == key)
                    {
                        return _json.Value;
                    }

                }
            }
            return "";
        }

        /// <summary>  
        /// 通过集合下标返回子对象JSON  
        /// </summary>  
        /// <param name="index">序号</param>  
        /// <returns></returns>  
        public string GetValue(int index)
        {
            string _json;
            JsonObject _jsonobject;
            string result;
            if (isModel)
            {
                // Positions follow the order of the pieces at this level; an index outside the
                // list throws ArgumentOutOfRangeException.
                _json = _GetCollection(rawjson)[index];
                _jsonobject = new JsonObject(_json);
                if (_jsonobject.isValue)
                {
                    result = _jsonobject.Value;
                }
                else
                {
                    result = null;
                }
            }
            else
            {
                // A non-model ignores the index and returns its own Value, which is null for a
                // collection.
                result = Value;
            }
            return result;
        }

        /// <summary>  
        /// 通过集合下标返回子对象Key  
        /// </summary>  
        /// <param name="index">序号</param>  
        /// <returns></returns>  
        public string GetKey(int index)
        {
            string _json;
            JsonObject _jsonobject;
            string result;
            if (isModel)
            {
                _json = _GetCollection(rawjson)[index];
                _jsonobject = new JsonObject(_json);
                if (_jsonobject.isValue)
                {
                    result = _jsonobject.Key;
                }
                else
                {
                    result = null;
                }
            }
            else
            {
                // Mirrors GetValue(int): a non-model ignores the index and returns its own Key.
                result = Key;
            }
            return result;
        }

        /// <summary>  
        /// 通过一个键返回该健对应的JsonObject  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <returns></returns>  
        public JsonObject GetJson(string key)
        {
            List<string> _list;
            JsonObject target = null;
            if (string.IsNullOrEmpty(key)) { return null; }
            if (!isModel) return null;
            _list = _GetCollection(rawjson);
            foreach (string _jsonstr in _list)
            {
                var _json = new JsonObject(_jsonstr);
                if (_json.isValue && _json.Key == key)
                {
                    // Only the first matching key is tried. If its value is not an object the
                    // result is null, even if a later duplicate holds one.
                    target = new JsonObject(_json.Value);
                    return target.isModel ? target : null;
                }
            }
            return null;
        }

        /// <summary>  
        /// 通过集合下标返回子对象JsonObject  
        /// </summary>  
        /// <param name="index">序号</param>  
        /// <returns></returns>  
        public JsonObject GetJson(int index)
        {
            string _json;
            JsonObject _jsonobject;
            if (isModel)
            {
                _json = _GetCollection(rawjson)[index];
                // Pieces shorter than two characters, such as an empty piece, give null instead of
                // an object.
                _jsonobject = _json.Length < 2 ? null : new JsonObject(_json);
            }
            else
            {
                _jsonobject = null;
            }
            return _jsonobject;
        }

        /// <summary>  
        /// 通过一个键返回该键对应的JsonObject集合对象  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <returns></returns>  
        public JsonObject GetCollection(string key)
        {
            List<string> _list;
            JsonObject target = null;
            if (!isModel) return null;
            if (string.IsNullOrEmpty(key)) { return null; }
            _list = _GetCollection(rawjson);
            foreach (string _jsonstr in _list)
            {
                var _json = new JsonObject(_jsonstr);
                if (_json.isValue && _json.Key == key)
                {
                    target = new JsonObject(_json.Value);
                    // Same search as GetJson(string), but the first match is kept only when its
                    // value text starts with '['.
                    return target.isCollection ? target : null;
                }
            }
            return null;
        }

        /// <summary>  
        /// 返回对象是否包含某个键对应的集合对象  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <returns></returns>  
        public bool IsCollection(string key)
        {
            List<string> _list;
            JsonObject _jsonobject;
            if (!isModel) return false;
            if (string.IsNullOrEmpty(key)) return false;
            _list = _GetCollection(rawjson);
            foreach (string _jsonstr in _list)
            {
                _jsonobject = new JsonObject(_jsonstr);
                if (_jsonobject.isValue && _jsonobject.Key == key)
                {
                    // Answers from the first pair with this key; later duplicates are not
                    // consulted.
                    return new JsonObject(_jsonobject.Value).isCollection;
                }
            }
            return false;
        }

        /// <summary>  
        /// 仅限于JSON的集合类型  
        /// </summary>  
        /// <returns></returns>  
        public List<JsonObject> GetCollection()
        {
            List<JsonObject> ret = new List<JsonObject>();
            // A bare value has no children and yields an empty list, which Count turns into 0.
            if (this.isValue) return ret;
            List<string> _json = _GetCollection(rawjson);
            foreach (string item in _json)
            {
                // Leading spaces are trimmed so that a child written after a comma and a space is
                // still recognised by its first character as a model or collection.
                ret.Add(new JsonObject(item.TrimStart()));
            }
            return ret;
        }

        /// <summary>  
        /// 添加Key 与Value 到当前对象  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <param name="value">值</param>  
        public void Add(string key, string value)
        {
            // Adding to a model whose key already exists replaces that entry instead of adding a
            // duplicate, because Insert switches to its update path.
            this.Insert(key, value, true);
            return;
        }

        /// <summary>  
        /// 添加一个JsonObject到当前对象  
        /// </summary>  
        /// <param name="json">要添加的对象</param>  
        public void Add(JsonObject json)
        {
            // A null key makes Insert append the object's text unchanged, with no "key": prefix
            // and no quoting.
            this.Insert(null, json.ToString(), true);
            return;
        }

        /// <summary>  
        /// 移除当前类型下某个Key的Value  
        ///只有当Key存在于当前对象中才能正常移除，否则ignore  
        /// </summary>  
        /// <param name="key">键</param>  
        public void Remove(string key)
        {
            string _value;
            int _pos;
            string jsonstr;
            string _new;
            bool _add;
            // Unknown keys leave the text unchanged.
            if (!ContainsKey(key))
            {
                return;
            }
            // The span removed is the whole entry of this level as written: the quoted key, the
            // colon and the value. A single bare pair is the whole text.
            _pos = 0;
            // Example: in {"a":1,"b":2} with pieces "a":1 and "b":2, removing b gives _pos 7 and
            // item "b":2. The prefix {"a":1, loses its trailing comma and "}" is appended, giving
            // {"a":1}.
            _value = isModel ? GetItem(key, out _pos) : rawjson;
            if (_value == null)
            {
                _value = "";
            }
            // Text before the entry, up to but not including its first character.
            jsonstr = rawjson.Substring(0, _pos);
            _pos += _value.Length;
            _new = rawjson.Substring(_pos, rawjson.Length - _pos);
            _add = true;
            // Removing a leading comma from the rest handles the first or a middle entry. Removing
            // a from {"a":1,"b":2} leaves {"b":2}. _add then stops the prefix from losing a second
            // comma.
            if (_new.StartsWith(",") && _add)
            {
                _new = _new.Substring(1);
                _add = false;
            }
            // Reached only for the last entry, whose preceding comma must go so no trailing comma
            // is left before the closing brace.
            if (jsonstr.EndsWith(",") && _add)
            {
                jsonstr = jsonstr.Substring(0, jsonstr.Length - 1);
            }
            rawjson = jsonstr + _new;
            return;
        }
        /// <summary>  
        /// 移除当前类型下某个Key的Value  
        ///只有当JSON存在于当前对象中才能正常移除，否则ignore  
        /// </summary>  
        /// <param name="json">移除项</param>  
        public void Remove(JsonObject json)
        {
            int _pos;
            string _prefix, _suffix;
            bool _add;
            if (!isModel)
            {
                return;
            }
            // The first place the object's text appears in the whole raw text is removed, wherever
            // that place is.
            _pos = rawjson.IndexOf(json.ToString());
            if (_pos < 0)
            {
                return;
            }
            else
            {
                _prefix = rawjson.Substring(0, _pos);
                _pos += json.ToString().Length;
            }
            _suffix = rawjson.Substring(_pos, rawjson.Length - _pos);
            _add = true;
            // Same comma handling as Remove(string): drop at most one comma, preferring the one
            // after the removed text.
            if (_suffix.StartsWith(",") && _add)
            {
                _suffix = _suffix.Substring(1);
                _add = false;
            }
            if (_prefix.EndsWith(",") && _add)
            {
                _prefix = _prefix.Substring(0, _prefix.Length - 1);
            }
            rawjson = _prefix + _suffix;
            return;
        }
        /// <summary>  
        /// 返回本层中某个Key所在项的原文（找不到时为null）  
        /// </summary>  
        /// <param name="key">键</param>  
        /// <param name="pos">项在原文中的起点：第一项紧跟在“{”之后，项与项之间隔一个逗号</param>  
        private string GetItem(string key, out int pos)
        {
            // Counting starts at 1 to skip the opening '{'. The returned pos is where the matching
            // item starts, or the end of the scan when nothing matches.
            pos = 1;
            foreach (string item in _GetCollection(rawjson))
            {
                if (new JsonObject(item).Key == key)
                    return item;
                // The extra 1 accounts for the single comma that separates consecutive items.
                pos += item.Length + 1;
            }
            return null;
        }

        /// <summary>  
        /// 返回所有内容  
        /// </summary>  
        /// <returns></returns>  
        public override string ToString()
        {
            // Returns the raw text as it is now; Add(JsonObject) and Remove(JsonObject) rely on
            // this to get another object's JSON.
            return rawjson;
        }

        /// <summary>  
        /// 通过Key查找值，如果存在旧的项则替换原有；如果不存在则添加到末尾。  
        /// </summary>  
        /// <param name="key">键名，可以为Null</param>  
        /// <param name="value">值</param>  
        private void Insert(object key, object value, bool add)
        {
            int pos;
            string olditem;
            string newitem;
            string oldfront, oldbehind;
            bool isModelValue, isCollectionValue;
            if (!add)
            {
                // Updating an empty object falls back to a plain add, so this["a"] = 1 on an empty
                // object gives "a":1.
                if (rawjson.Trim() == "")
                {
                    Insert(key, value, true);
                    return;
                }
                // Negative positions are rejected with an exception instead of being treated as
                // keys.
                if (key.GetType() == typeof(int) && (int)key < 0)
                {
                    throw new Exception("不能在数组节点中插入Model");
                }
                if (!isModel)
                {
                    // On a bare pair or a collection the key is ignored and only the text after
                    // the first colon is replaced.
                    Value = value.ToString();
                    return;
                }
                if (key.GetType() == typeof(int))
                {
                    // An integer key is turned into the key found at that position, so the rest of
                    // the update works by name.
                    key = GetKey((int)key);
                }
                if (!ContainsKey(key.ToString()))
                {
                    Insert(key, value, true);
                    return;
                }
                // The entry of this level is found, and oldfront ends right after its first colon,
                // where the old value text starts. The old value runs to the end of the entry.
                olditem = GetItem(key.ToString(), out pos);
                // Example: in {"a":1,"b":2} with item "b":2 at pos 7, oldfront is the first 11
                // characters, {"a":1,"b":, and oldbehind is "}". Setting 3 then gives
                // {"a":1,"b":3}.
                oldfront = rawjson.Substring(0, pos + olditem.IndexOf(':') + 1);
                pos += olditem.Length;
                oldbehind = rawjson.Substring(pos, rawjson.Length - pos);
                isModelValue = value.ToString().StartsWith("{");
                isCollectionValue = value.ToString().StartsWith("[");
                // A value containing a comma is wrapped in quotes so that it stays one item when
                // the text is split. Objects, arrays and values already quoted are kept as they are.
                if (value.ToString().IndexOf(',') > -1 && isModelValue == false && isCollectionValue == false && !value.ToString().StartsWith("\""))
                {
                    // Example: 1,2 is stored as "1,2".
                    value = "\"" + value + "\"";
                }
                rawjson = oldfront + value + oldbehind;
                return;
            }
            isModelValue = value.ToString().StartsWith("{");
            isCollectionValue = value.ToString().StartsWith("[");
            // Unlike the update path, quoting here needs a key, so a keyless text such as an
            // object added with Add(JsonObject) is never wrapped.
            if (value.ToString().IndexOf(',') > -1 && key != null && isModelValue == false && isCollectionValue == false && !value.ToString().StartsWith("\""))
            {
                value = "\"" + value + "\"";
            }
            newitem = string.Format("\"{0}\"" + ":" + "{1}", key, value);
            if (key == null)
            {
                newitem = value.ToString();
            }
            // The first addition to an empty object becomes the whole text, with no surrounding
            // braces.
            if (rawjson == "")
            {
                rawjson = newitem;
                return;
            }
            if (!isModel && !isCollection)
            {
                // A bare pair whose key matches only gets its value replaced. Otherwise it is
                // wrapped in braces so the new entry can join it as a model.
                if (key != null && key.ToString() == Key)
                {
                    Value = value.ToString();
                    return;
                }
                rawjson = "{" + rawjson + "}";
            }
            else if (isCollection && key != null)
            {
                // An array takes a keyed entry as an object of its own.
                newitem = "{" + newitem + "}";
            }
            // An existing key in a model is sent to the update path, so keys are not duplicated by
            // Add or the indexer.
            if (isModel && key != null && ContainsKey(key.ToString()))
            {
                Insert(key, value, false);
                return;
            }
            // The new item goes just before the last character, the closing brace or bracket.
            pos = rawjson.Length - 1;
            // A comma is needed only when the container already has content; for "{}" or "[]",
            // length 2, none is added. Example: {"a":1} plus "b":2 gives {"a":1,"b":2}.
            string s = rawjson.Length > 2 ? "," : "";
            rawjson = rawjson.Insert(pos, s + newitem);
            return;
        }
    }
}
