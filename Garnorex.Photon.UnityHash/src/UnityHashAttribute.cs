using System;

namespace Garnorex.Photon.UnityHash
{

    /// <summary>
    /// UnityHashのKey、Value型はObject型になるので
    /// テンプレートでは保証されない。
    /// （型安全性に不変がなくなる）
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UnityHashAttribute : Attribute
    {
        /// <summary>
        /// コード
        /// </summary>
        public byte Code { get; set; }

        /// <summary>
        /// 任意のフィールドかどうか
        /// </summary>
        public bool IsOptional { get; set; }

        /// <summary>
        /// null時、Optional時の初期値（0ならnull）
        /// </summary>
        public int Default { get; set; }
    }
}
