/*
 * Declares shop data records that all follow one pattern. Each derives from IBaseData, stamps its
 * table type into m_eTable in its constructor and offers a static Allocator factory. Each
 * serializes its own scalar fields through one EncodeDecode method that both writes and reads,
 * depending on the type argument. Goods, goods elements, categories and display entries also hold
 * CLinkData fields, built from the owning record and the field's own name, and none of these links
 * is passed to the buffer. The reward and product-id records refer to goods through a plain ushort
 * index instead of a link.
 */
using dataCommon;
using netCommon;
using utilCommon;

namespace contentsBase {
	/////////////////////////////////////////////////////////////////////////
	// hdShopGoods
	public class hdShopGoods: IBaseData {
		public string m_strGoodsName = "";
		public ePaymentType m_ePaymentType;
		public float m_fPriceOrgin;
		public float m_fPriceDiscount;
		public byte m_byRateDiscount;
		public T_MINIDATETIME m_dateDiscountBegin = new T_MINIDATETIME();
		public T_MINIDATETIME m_dateDiscountEnd = new T_MINIDATETIME();
		public T_MINIDATETIME m_dateSellBegin = new T_MINIDATETIME();
		public T_MINIDATETIME m_dateSellEnd = new T_MINIDATETIME();
		public byte m_byIsNewArrived;
		public byte m_byIsHot;
		public byte m_byIsResetSeason;
		public int m_nBonudGameMoney;
		public ushort m_usMaxBuyCountPerTeam;
		public string m_strIcon = "";
		public string m_strDesc = "";
		public string m_strDescParam = "";
		/// <summary>
		/// Built with the string "INDEX" as its constructor argument; it is encoded last, after all
		/// fixed fields and strings.
		/// </summary>
		public packetVector m_vecShareBuyGoods = new packetVector ("INDEX");
		/// <summary>
		/// Created in the constructor from this record and its own field name; EncodeDecode never
		/// touches it, so a decoded record holds only the link the constructor made.
		/// </summary>
		public CLinkData m_linkShopGoodsElement; 
		public CLinkData m_linkShopGoodsDisplay; 

		/// <summary>
		/// Static factory returning a new record whose constructor has already set the table tag to
		/// eData_Shop_Goods.
		/// </summary>
		public static IBaseData Allocator () { return new hdShopGoods (); }

		static public TTYPE GetTalbeType () { return TTYPE.eData_Shop_Goods; }

		/// <summary>
		/// m_eTable comes from IBaseData and stores the TTYPE cast to ushort; the links are built
		/// here rather than at declaration because their constructor needs this.
		/// </summary>
		public hdShopGoods () { m_eTable = (ushort)GetTalbeType (); 
		m_linkShopGoodsElement = new CLinkData (this, "m_linkShopGoodsElement");
		m_linkShopGoodsDisplay = new CLinkData (this, "m_linkShopGoodsDisplay");
		}
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Base fields go first in both directions, so the buffer always starts with base data
            // before this record's own fields.
            base.EncodeDecode(type, ref buffer);
            // The fields follow in declaration order; because the same sequence both writes and
            // reads, adding, removing or reordering a line changes the layout and misreads data
            // encoded with the old order.
            buffer.EncodeDecode(type, ref m_strGoodsName);
            buffer.EncodeDecode(type, ref m_ePaymentType);
            buffer.EncodeDecode(type, ref m_fPriceOrgin);
            buffer.EncodeDecode(type, ref m_fPriceDiscount);
            buffer.EncodeDecode(type, ref m_byRateDiscount);
            buffer.EncodeDecode(type, ref m_dateDiscountBegin);
            buffer.EncodeDecode(type, ref m_dateDiscountEnd);
            buffer.EncodeDecode(type, ref m_dateSellBegin);
            buffer.EncodeDecode(type, ref m_dateSellEnd);
            buffer.EncodeDecode(type, ref m_byIsNewArrived);
            buffer.EncodeDecode(type, ref m_byIsHot);
            buffer.EncodeDecode(type, ref m_byIsResetSeason);
            buffer.EncodeDecode(type, ref m_nBonudGameMoney);
            buffer.EncodeDecode(type, ref m_usMaxBuyCountPerTeam);
            buffer.EncodeDecode(type, ref m_strIcon);
            buffer.EncodeDecode(type, ref m_strDesc);
            buffer.EncodeDecode(type, ref m_strDescParam);
            buffer.EncodeDecode(type, ref m_vecShareBuyGoods);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdShopGoodsElement
	public class hdShopGoodsElement: IBaseData {
		public eShopGoodsType m_eShopGoodsType;
		public int m_nParam1;
		public int m_nParam2;
		/// <summary>
		/// Built in the constructor from this record and the field name, and kept out of
		/// EncodeDecode.
		/// </summary>
		public CLinkData m_linkShopGoods; 

		public static IBaseData Allocator () { return new hdShopGoodsElement (); }
		
		static public TTYPE GetTalbeType () { return TTYPE.eData_Shop_GoodsElement; }
		
		public hdShopGoodsElement () { m_eTable = (ushort)GetTalbeType (); 
                                       m_linkShopGoods = new CLinkData(this, "m_linkShopGoods");
         }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Only the goods type and its two integer parameters go through the buffer;
            // m_linkShopGoods is not encoded.
            buffer.EncodeDecode(type, ref m_eShopGoodsType);
            buffer.EncodeDecode(type, ref m_nParam1);
            buffer.EncodeDecode(type, ref m_nParam2);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdShopCategory
	public class hdShopCategory: IBaseData {
		public string m_strCategoryName = "";
		/// <summary>
		/// Starts as null and is replaced in the constructor, so every constructed category holds a
		/// link object here.
		/// </summary>
		public CLinkData m_linkShopGoodsDisplay = null; 
		public static IBaseData Allocator () { return new hdShopCategory (); }
		
		static public TTYPE GetTalbeType () { return TTYPE.eData_Shop_Category; }
		
		public hdShopCategory () { m_eTable = (ushort)GetTalbeType ();
                                   m_linkShopGoodsDisplay = new CLinkData(this, "m_linkShopGoodsDisplay");
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // The category name is the only field of this record that is encoded.
            buffer.EncodeDecode(type, ref m_strCategoryName);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdShopGoodsDisplay
	public class hdShopGoodsDisplay: IBaseData {
		public CLinkData m_linkShopCategory; 
		public CLinkData m_linkShopGoods; 
		/// <summary>
		/// The display order is the only field this record encodes; both link fields stay outside
		/// the buffer.
		/// </summary>
		public int m_nDisplayOrder;

		public static IBaseData Allocator () { return new hdShopGoodsDisplay (); }
		
		static public TTYPE GetTalbeType () { return TTYPE.eData_Shop_GoodsDisplay; }
		
		public hdShopGoodsDisplay () { m_eTable = (ushort)GetTalbeType (); 
                                       // Both links receive this record and their own field names;
                                       // the same field names appear on hdShopCategory and
                                       // hdShopGoods.
                                       m_linkShopCategory = new CLinkData(this, "m_linkShopCategory");
                                       m_linkShopGoods = new CLinkData(this, "m_linkShopGoods"); }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode(type, ref m_nDisplayOrder);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdCashUse
	public class hdCashUse: IBaseData {

	/// <summary>
	/// Fields are encoded in exactly this declaration order, ending with the two discount times.
	/// </summary>
	public eCashUseType m_eCashUseType;
	public float m_fParam_1;
	public float m_fParam_2;
	public eCashFixType m_eCashFixType;
	public float m_fCashValue;
        public float m_fRateDiscount;
        public byte m_isDiscount;
	public T_MINIDATETIME m_discountBeginTime = new T_MINIDATETIME();
	public T_MINIDATETIME m_discountEndTime = new T_MINIDATETIME();

		public static IBaseData Allocator () { return new hdCashUse (); }

		static public TTYPE GetTalbeType () { return TTYPE.eData_CashUse; }

		/// <summary>
		/// This record has no link fields, so the constructor only sets the table tag.
		/// </summary>
		public hdCashUse () { m_eTable = (ushort)GetTalbeType (); 
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // The two enums are encoded in the same sequence as the floats around them, so each
            // one's position depends on every field before it.
            buffer.EncodeDecode(type, ref m_eCashUseType);
            buffer.EncodeDecode(type, ref m_fParam_1);
            buffer.EncodeDecode(type, ref m_fParam_2);
            buffer.EncodeDecode(type, ref m_eCashFixType);
            buffer.EncodeDecode(type, ref m_fCashValue);
            buffer.EncodeDecode(type, ref m_fRateDiscount);
            buffer.EncodeDecode(type, ref m_isDiscount);
            buffer.EncodeDecode(type, ref m_discountBeginTime);
            buffer.EncodeDecode(type, ref m_discountEndTime);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdItemRandomPlayer
	public class hdItemRandomPlayer: IBaseData {

	    /// <summary>
	    /// The vector is built with the element type string "T_stPlayerGradeChance" and is encoded
	    /// before the chance sum.
	    /// </summary>
	    public packetVector m_vecGrade = new packetVector ("T_stPlayerGradeChance");
	    public float m_fGradeChanceSum;

		public static IBaseData Allocator () { return new hdItemRandomPlayer (); }

		static public TTYPE GetTalbeType () { return TTYPE.eData_ItemRandomPlayer; }

		public hdItemRandomPlayer () { m_eTable = (ushort)GetTalbeType (); 
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode(type, ref m_vecGrade);
            // The sum is read and written as a stored value, and nothing in this class recomputes
            // it from m_vecGrade.
            buffer.EncodeDecode(type, ref m_fGradeChanceSum);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdRewardRecommand
	public class hdRewardRecommand: IBaseData {
		

	    /// <summary>
	    /// Refers to a goods record by plain ushort index rather than through a CLinkData.
	    /// </summary>
	    public ushort m_indexShopGoods;
	    public byte m_byRecommandedCount;

		public static IBaseData Allocator () { return new hdRewardRecommand (); }

		static public TTYPE GetTalbeType () { return TTYPE.eData_RewardRecommand; }

		public hdRewardRecommand () { m_eTable = (ushort)GetTalbeType (); 
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Encoding runs opposite to declaration order, count first and then the index, so any
            // other reader of this layout must follow the buffer order rather than the field
            // order.
            buffer.EncodeDecode(type, ref m_byRecommandedCount);
            buffer.EncodeDecode(type, ref m_indexShopGoods);
        }
    }
	/////////////////////////////////////////////////////////////////////////

	/////////////////////////////////////////////////////////////////////////
	// hdShopGoodsProductId
	public class hdShopGoodsProductId: IBaseData {
		
	    /// <summary>
	    /// Plain ushort index of a goods record, paired with a market and a product id string.
	    /// </summary>
	    public ushort m_indexShopGoods;
	    public eMarket m_eMarket;
	    public string m_strProductId = "";
		
		public static IBaseData Allocator () { return new hdShopGoodsProductId (); }
		
		static public TTYPE GetTalbeType () { return TTYPE.eData_Shop_GoodsProductId; }
		
		public hdShopGoodsProductId () { m_eTable = (ushort)GetTalbeType (); 
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // The order is index, market, then product id; because the string comes last, the
            // fixed-size fields are read before it.
            buffer.EncodeDecode(type, ref m_indexShopGoods);
            buffer.EncodeDecode(type, ref m_eMarket);
            buffer.EncodeDecode(type, ref m_strProductId);
        }
    }
	/////////////////////////////////////////////////////////////////////////
}
