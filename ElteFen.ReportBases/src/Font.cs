namespace ElteFen.ReportBases
{
	/// <summary>
	/// 字体
	/// </summary>
	public class Font
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Font()
		{
		}

		/// <summary>
		/// A default typeface name that the sheet writer passes through as is.
		/// </summary>
		private string mFamilyName = "宋体";
		/// <summary>
		/// 家族名称
		/// </summary>
		public string FamilyName
		{
			get{return mFamilyName;}
			set{mFamilyName = value;}
		}
		/// <summary>
		/// Size is in points, and the default is 9.
		/// </summary>
		private float mSize = 9;
		/// <summary>
		/// 大小
		/// </summary>
		public float Size
		{
			get{return mSize;}
			set{mSize = value;}
		}

		private bool mBold = false;
		/// <summary>
		/// 粗字体
		/// </summary>
		public bool Bold
		{
			get{return mBold;}
			set{mBold = value;}
		}

		private bool mItalic = false;
		/// <summary>
		/// 斜字体
		/// </summary>
		public bool Italic
		{
			get{return mItalic;}
			set{mItalic = value;}
		}

		private bool mStrikeout = false;

		/// <summary>
		/// 是否有横线穿过该文本。
		/// </summary>
		public bool Strikeout
		{
			get{return mStrikeout;}
			set{mStrikeout = value;}
		}
		
		private bool mUnderline = false;
		/// <summary>
		/// 下划线
		/// </summary>

		public bool Underline
		{
			get{return mUnderline;}
			set{mUnderline = value;}
		}


	}
}
