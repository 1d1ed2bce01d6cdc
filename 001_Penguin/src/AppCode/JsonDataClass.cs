/*
 * Backs combo boxes with items that pair an internal Value with a displayed Text. ComboBoxDataList
 * wraps a BindingList of these items, optionally headed by a single shared "all" item at index 0.
 * It is filled from a SortedList by resolving each key through CurencyPairs to its symbolSequence,
 * which becomes the item Value, while the list value becomes the Text. CompareWithSortedList
 * reports whether the displayed texts still match a new SortedList, and Data exposes the list for
 * binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using Penguin.AppCode.Data.Collection;
using Penguin.Data;

namespace Penguin.AppCode
{
    internal class ComboBoxDataItem
    {
        #region 変数, プロパティ
        private string _Value = "";
        private string _Text = "";
        /// <summary>保持する値(戻り値等の内部的な値)</summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        /// <summary>表示する値</summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxDataItem() : this("", "") { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxDataItem(string value, string text)
        {
            _Value = value;
            _Text = text;
        }

        /// <summary>
        /// 値を比較する
        /// </summary>
        public bool Equals(string value, string text)
        {
            if (this._Value.Equals(value) && this._Text.Equals(text))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// テキストを返す
        /// </summary>
        public override string ToString()
        {
            // Returning the text lets a combo box show the item without a DisplayMember.
            return this._Text;
        }
        #endregion
    }

    internal class ComboBoxDataList
    {
        /// <summary>
        /// Set only by the two-argument constructor. Changing it later affects
        /// FillNewDataFromSortedList and CompareWithSortedList, but does not add or remove the
        /// "all" item already in the list.
        /// </summary>
        public bool IsHaveALLItem;
        private BindingList<ComboBoxDataItem> _list = new BindingList<ComboBoxDataItem>();
        /// <summary>
        /// One instance is reused at index 0 on every refill, so SetTextForALLItem changes the item
        /// already in the list.
        /// </summary>
        private ComboBoxDataItem _item0 = new ComboBoxDataItem("", "");
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxDataList() : base()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxDataList(SortedList<string, string> sortedList, bool isHaveALLItem)
        {
            IsHaveALLItem = isHaveALLItem;
            if (IsHaveALLItem)
            {
                _list.Add(_item0);
            }
            if (sortedList != null)
            {
                for (int i = 0; i < sortedList.Count; i++)
                {
                    // Items follow the SortedList's key order. Each key is resolved through
                    // CurencyPairs to its symbolSequence, which becomes Value, and the list value
                    // becomes Text.
                    _list.Add(new ComboBoxDataItem(CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(sortedList.Keys[i]).MarketCondition.symbolSequence, sortedList.Values[i]));
                }
            }
        }

        /// <summary>
        /// ALLの部分のテキストを指定してください。
        /// </summary>
        public void SetTextForALLItem(string value, string text)
        {
            _item0.Value = value;
            _item0.Text = text;
        }

        /// <summary>
        /// ソートリストからデータを詰め直す
        /// </summary>
        public void FillNewDataFromSortedList(SortedList<string, string> sortedList)
        {
            // Rebuilds the list from scratch, putting the same "all" item back first when
            // IsHaveALLItem is set.
            _list.Clear();
            if (IsHaveALLItem)
            {
                _list.Add(_item0);
            }
            if (sortedList != null)
            {
                for (int i = 0; i < sortedList.Count; i++)
                {
                    _list.Add(new ComboBoxDataItem(CurencyPairs.Instance().GetCurrencyPairWithMasterIndexSortedList(sortedList.Keys[i]).MarketCondition.symbolSequence, sortedList.Values[i]));
                }
            }
        }
        #endregion

        /// <summary>
        /// 現在持っているデータとパラメータに与えられたソートリストを比較して比較値を返す
        /// </summary>
        public bool CompareWithSortedList(SortedList<string, string> sortedList)
        {
            // Only counts and Text are compared: Value, keys and order are ignored. Duplicates can
            // pass, so texts ["A", "A"] against values {"A", "B"} return true because the counts
            // match and each text is found.
            bool flag = true;
            if (IsHaveALLItem)
            {
                if (this._list.Count - 1 != sortedList.Count)
                {
                    flag = false;
                }
                else
                {
                    // Starts at 1 to skip the "all" item at index 0, matching the count check that
                    // subtracts it.
                    for (int i = 1; i < this._list.Count; i++)
                    {
                        try
                        {
                            if (!sortedList.ContainsValue(this._list[i].Text))
                            {
                                flag = false;
                                break;
                            }
                        }
                        catch
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (this._list.Count != sortedList.Count)
                {
                    flag = false;
                }
                else
                {
                    for (int i = 0; i < this._list.Count; i++)
                    {
                        try
                        {
                            if (!sortedList.ContainsValue(this._list[i].Text))
                            {
                                flag = false;
                                break;
                            }
                        }
                        catch
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        public BindingList<ComboBoxDataItem> Data
        {
            get { return this._list; }
        }
        public ComboBoxDataItem this[int i]
        {
            // An out-of-range get returns null instead of throwing. An out-of-range set appends,
            // so with Count 3, setting index 10 adds the item at index 3.
            get { return (i > -1 && i < this._list.Count) ? this._list[i] : null; }
            set { if (i > -1 && i < this._list.Count) this._list[i] = value; else this._list.Add(value); }
        }

        public int IndexOf(ComboBoxDataItem item)
        {
            return this._list.IndexOf(item);
        }

        public void Insert(int index, ComboBoxDataItem item)
        {
            this._list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this._list.RemoveAt(index);
        }

        public int Count { get { return this._list.Count; } }

        public void Add(ComboBoxDataItem item)
        {
            this._list.Add(item);
        }

        public void Clear()
        {
            this._list.Clear();
        }

        public bool Contains(ComboBoxDataItem item)
        {
            return this._list.Contains(item);
        }

        public void CopyTo(ComboBoxDataItem[] array, int arrayIndex)
        {
            this._list.CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly { get { return false; } }

        public bool Remove(ComboBoxDataItem item)
        {
            return this._list.Remove(item);
        }

        /// <summary>
        /// A public GetEnumerator is enough for foreach to work, even though the class declares no
        /// collection interface.
        /// </summary>
        public System.Collections.Generic.IEnumerator<ComboBoxDataItem> GetEnumerator()
        {
            return this._list.GetEnumerator();
        }
    }
}
