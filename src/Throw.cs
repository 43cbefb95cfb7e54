using System;
using System.Resources;

using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// 例外を投げます
	/// </summary>
	public class Throw
	{

		#region 例外を投げるメソッドの定義

		// 配列の中に null が入っている場合は、ArguException
		public static void ForNullItem(Array array)
		{
			// 自身が null の場合は例外
			ForNull(array);

			// 配列の全の要素をチェック。一つでも null があれば例外
			try
			{
				// Any null element raises ArgumentNullException inside ForNull, which the catch
				// below turns into ArgumentException.
				foreach(Object value in array)
				{
					ForNull(value);
				}
			}
			catch (ArgumentNullException)
			{
				// 引数に null が入っていた場合は、ArguException をスロー
				throw new System.ArgumentException();
			}
		}

		//引数が null の場合は、ArgumentNullException
		public static void ForNullArgs(params object[] objs)
		{
			// A null params array itself is accepted silently; only null elements throw.
			if (objs == null)
			{
				return;
			}

			foreach (Object value in objs)
			{
				ForNull(value);
			}
		}

		// 引数を受け取った場合で、引数を使用するメソッド内で、nullの場合の処理が記述がされていない場合
		// 他APの公開メソッドなど、必ず事前にnullチェックをして例外をスローしないといけないメソッドには、使用しない。
		public static void ForNull(Object x)
		{
			// 引数が null の場合は、例外
			if (x == null)
			{
				// Thrown without a parameter name, so the message does not say which argument was
				// null.
				throw new System.ArgumentNullException();
			}
		}

		#endregion 例外を投げるメソッドの定義
	}
}
