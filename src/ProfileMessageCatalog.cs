/*
 * Looks up display strings from resources associated with this type. A caller's key has
 * ".NlsMessage" appended before the lookup, and a string that is not found raises an exception
 * instead of returning null.
 */
#region using
using System;
using System.Resources;
#endregion

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// プロファイル画面で使用するメッセージカタログです。
    /// メッセージ文字列が定義されるリソースマネージャにアクセスするための手段を提供します。
    /// </summary>
    public sealed class ProfileMessageCatalog
    {
        /// <summary>
        /// 静的初期化コンストラクタ
        /// </summary>
        static ProfileMessageCatalog()
        {
            // ResourceManager(Type) takes its resource base name and assembly from this type.
            resourceMgr = new ResourceManager(typeof(ProfileMessageCatalog));
        }

        /// <summary>
        /// 指定されたキーに対応する文字列を取得する
        /// </summary>
        /// <param name="key">文字列のキー</param>
        /// <returns>文字列</returns>
        public static string GetString(string key)
        {
            return ProfileMessageCatalog.GetStringValue(ProfileMessageCatalog.GetMessageKey(key));
        }

        private static string GetMessageKey(string subkey)
        {
            string key = string.Empty;

            if (subkey != null)
            {
                // Type.Delimiter is '.', so "OnlineConfigurationTitle" becomes
                // "OnlineConfigurationTitle.NlsMessage"; a null subkey leaves the key empty.
                key = subkey + Type.Delimiter + ProfileMessageCatalog.messageKeyName;
            }

            return key;
        }

        private static string GetStringValue(string key)
        {
            try
            {
                string retVal = ProfileMessageCatalog.resourceMgr.GetString(key);

                if (retVal == null)
                {
                    // Turns a missing resource into an exception so callers never receive null;
                    // the catch below rethrows it unchanged.
                    throw new Exception();
                }

                return retVal;
            }
            catch
            {
                throw;
            }
        }

        private static ResourceManager resourceMgr;
        private static readonly string messageKeyName = "NlsMessage";
    }
}
