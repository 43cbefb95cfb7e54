/*
 * Keeps an ordered list of diagnostic items in CollectionBase's inner list, with typed add,
 * indexed read and an array copy. Items are cast back to IMainFrameDiagItem on every read, so each
 * stored object must implement that interface.
 */
using System.Collections;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// MainFrameDiag 結果リストを表すクラス
    /// </summary>
    public class MainFrameDiagItemCollection : CollectionBase, IMainFrameDiagItemSet
    {
        /// <summary>
        /// ID アクセスのプロパティ
        /// </summary>
        public IMainFrameDiagItem this[int index]
        {
            // Read-only indexer; an index outside 0..Count-1 throws from the underlying list.
            get { return (IMainFrameDiagItem)List[index]; }
        }

        /// <summary>
        /// リストにアイテムを追加する
        /// </summary>
        /// <param name="item"></param>
        public void Add(IMainFrameDiagItem item)
        {
            List.Add(item);
        }

        /// <summary>
        /// 配列に変換する
        /// </summary>
        /// <returns></returns>
        public IMainFrameDiagItem[] ToArray()
        {
            IMainFrameDiagItem[] diagItems;

            // An empty list yields null rather than a zero-length array, so callers must test for
            // null before using the result.
            if (List.Count == 0)
            {
                return null;
            }

            diagItems = new IMainFrameDiagItem[List.Count];

            // Copies references in list order into a new array, so resizing that array does not
            // change the collection.
            for (int i = 0; i < List.Count; ++i)
            {
                diagItems[i] = (IMainFrameDiagItem)List[i];
            }

            return diagItems;
        }

        /// <summary>
        /// リストをクリアする
        /// </summary>
        public void Clear()
        {
            // After this, Count is zero and ToArray returns null.
            List.Clear();
        }
    }
}
