namespace ElteFen.ReportBases
{
	/// <summary>
	/// 水平对齐样式
	/// </summary>
	public enum HorizontalAlignment
	{
		/// <summary>
		/// 文本水平居中对齐。
		/// </summary>
		Center=-4108,
		/// <summary>
		/// 文本右对齐。
		/// </summary>
		Right=-4152,
		/// <summary>
		/// 文本左对齐。
		/// </summary>
		Left=-4131,

	}
	/// <summary>
	/// 垂直对齐样式
	/// </summary>
	public enum VerticalAlignment
	{
		/// <summary>
		/// 文本上端对齐。
		/// </summary>
		Top=-4160,
		/// <summary>
		/// 文本居中。
		/// </summary>
		Center=-4108,
		/// <summary>
		/// 文本下端对齐。
		/// </summary>
		Bottom=-4107,
		
	}

	/// <summary>
	/// 线条样式
	/// </summary>
	public enum BorderStyle
	{
		/// <summary>
		/// 无边界线。
		/// </summary>
		None  = 0,
		/// <summary>
		/// 全部边界线为连续单线
		/// </summary>
		All = 1, 
	}

	/// <summary>
	/// 边线索引
	/// </summary>
	public enum BorderIndexs
	{
		/// <summary>
		/// 对角线，从区域的左上角到右下角。
		/// </summary>
		DiagonalDown = 5, 
		/// <summary>
		/// 对角线，从区域的左下角到右上角。
		/// </summary>
		DiagonalUp = 6, 
		/// <summary>
		/// 左边线。
		/// </summary>
		EdgeLeft = 7, 
		/// <summary>
		/// 顶边线。
		/// </summary>
		EdgeTop = 8, 
		/// <summary>
		/// 底边线。
		/// </summary>
		EdgeBottom = 9, 
		/// <summary>
		/// 右边线。
		/// </summary>
		EdgeRight = 10, 
	}

	/// <summary>
	/// 颜色
	/// </summary>
	public enum Color
	{
		/// <summary>
		/// 自动着色
		/// </summary>
		none = -4142,
		/// <summary>
		/// 黑色
		/// </summary>
		black = 1,
		/// <summary>
		/// 黑灰
		/// </summary>
		fuscous = 9,
		/// <summary>
		/// 红色
		/// </summary>
		red = 3,
		/// <summary>
		/// 粉红色
		/// </summary>
		pink = 7,
		/// <summary>
		/// 玫瑰红
		/// </summary>
		rosecolor = 38,
		/// <summary>
		/// 棕色
		/// </summary>
		brown = 53,
		/// <summary>
		/// 藏红花色
		/// </summary>
		saffron = 46,
		/// <summary>
		/// 浅褐色
		/// </summary>
		shallow = 45,
		/// <summary>
		/// 金色
		/// </summary>
		golden = 44,
		/// <summary>
		/// 暗褐色
		/// </summary>
		umber = 40,
		/// <summary>
		/// 橄榄绿
		/// </summary>
		olivegreen = 52,
		/// <summary>
		/// 卡其色
		/// </summary>
		khaki = 12,
		/// <summary>
		/// 酸橙色
		/// </summary>
		lime = 43,
		/// <summary>
		/// 黄色
		/// </summary>
		yellow = 6,
		/// <summary>
		/// 米色
		/// </summary>
		buff = 36,
		/// <summary>
		/// 墨绿
		/// </summary>
		bottlegreen = 51,
		/// <summary>
		/// 绿色
		/// </summary>
		green = 10,
		/// <summary>
		/// 水绿色
		/// </summary>
		seagreen = 50,
		/// <summary>
		/// 翠绿色
		/// </summary>
		emeraldgreen = 4,
		/// <summary>
		/// 浅绿色
		/// </summary>
		aqua = 35,
		/// <summary>
		/// 深青色
		/// </summary>
		darkbice = 49,
		/// <summary>
		/// 青色
		/// </summary>
		cyan = 14,
		/// <summary>
		/// 青盐色
		/// </summary>
		sapphireblue = 42,
		/// <summary>
		/// 浅青色
		/// </summary>
		viridescence = 8,
		/// <summary>
		/// 月桂树绿
		/// </summary>
		laurelgreen = 34,
		/// <summary>
		/// 藏蓝
		/// </summary>
		navyblue = 11,
		/// <summary>
		/// 蓝色
		/// </summary>
		blue = 5,
		/// <summary>
		/// 剑桥蓝
		/// </summary>
		Cambridgeblue = 41,
		/// <summary>
		/// 天蓝色
		/// </summary>
		skyblue = 33,
		/// <summary>
		/// 婴儿蓝
		/// </summary>
		babyblue = 37,
		/// <summary>
		/// 靛青色
		/// </summary>
		indigotic = 55,
		/// <summary>
		/// 冰蓝色
		/// </summary>
		bice = 47,
		/// <summary>
		/// 紫色
		/// </summary>
		purple = 13,
		/// <summary>
		/// 梅红色
		/// </summary>
		plumred = 54,
		/// <summary>
		/// 淡紫色
		/// </summary>
		lavender = 39,
		/// <summary>
		/// 灰色-80%
		/// </summary>
		gray80 = 56,
		/// <summary>
		/// 金属色
		/// </summary>
		gray50 = 16,
		/// <summary>
		/// 金属灰
		/// </summary>
		gray40 = 48,
		/// <summary>
		/// 银灰色
		/// </summary>
		gray25 = 15,
		/// <summary>
		/// 闪白
		/// </summary>
		white = 2
	}

	/// <summary>
	/// 样式
	/// </summary>
	public class ItemStyle
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ItemStyle()
		{
		}


		/// <summary>
		/// There is no setter, so the font is changed by editing this instance in place.
		/// </summary>
		private Font mFont = new Font();
		/// <summary>
		/// 字体
		/// </summary>
		public Font Font
		{
			get{return mFont;}
		}

		/// <summary>
		/// Zero means no explicit size has been set.
		/// </summary>
		private double mHeight=0;
		/// <summary>
		/// 高度
		/// </summary>
		public double Height
		{
			get{return mHeight;}
			set{mHeight = value;}
		}


		private double mWidth=0;
		/// <summary>
		/// 宽度
		/// </summary>
		public double Width
		{
			get{return mWidth;}
			set{mWidth = value;}
		}

		/// <summary>
		/// BorderColor and BorderWidth only matter when BorderStyle is All.
		/// </summary>
		private Color mBorderColor =  Color.black;
		/// <summary>
		/// 边框颜色
		/// </summary>
		public Color BorderColor
		{
			get{return mBorderColor;}
			set{mBorderColor = value;}
		}
		/// <summary>
		/// This style is either no border or a continuous line on all edges. BorderIndexs lists the
		/// edges a writer applies it to.
		/// </summary>
		private BorderStyle mBorderStyle = BorderStyle.None;
		/// <summary>
		/// 边框样式
		/// </summary>
		public BorderStyle BorderStyle
		{
			get{return mBorderStyle;}
			set{mBorderStyle = value;}
		}
		/// <summary>
		/// The default width is 2.
		/// </summary>
		private int mBorderWidth = 2;
		/// <summary>
		/// 边框宽度
		/// </summary>
		public int BorderWidth
		{
			get{return mBorderWidth;}
			set{mBorderWidth = value;}
		}

		private Color mForecColor = Color.black;
		/// <summary>
		/// 字体颜色
		/// </summary>
		public Color ForecColor
		{
			get{return mForecColor;}
			set{mForecColor = value;}
		}

		/// <summary>
		/// The none value means automatic colouring, so no fill is applied.
		/// </summary>
		private Color mBackColor = Color.none;
		/// <summary>
		/// 背景颜色
		/// </summary>
		public Color BackColor
		{
			get{return mBackColor;}
			set{mBackColor = value;}
		}


		private bool mWrapText = false;
		/// <summary>
		/// 自动换行
		/// </summary>
		public bool WrapText
		{
			get{return mWrapText;}
			set{mWrapText = value;}
		}

		/// <summary>
		/// The enum values are passed straight to the sheet writer, so they must not be renumbered.
		/// </summary>
		private HorizontalAlignment mHorizontal = HorizontalAlignment.Left;
		/// <summary>
		/// 水平对齐
		/// </summary>
		public HorizontalAlignment Horizontal
		{
			get{return mHorizontal;}
			set{mHorizontal = value;}
		}

		private VerticalAlignment mVertical = VerticalAlignment.Center;
		/// <summary>
		/// 垂直对齐
		/// </summary>
		public VerticalAlignment Vertical
		{
			get{return mVertical;}
			set{mVertical = value;}
		}
		

	}

}
