/*
 * Declares the int-backed enums that game data uses for item use effects, magic status and
 * targeting, magic kinds, map facing, crafting materials, NPC kinds, pet skill targets, item
 * kinds, elemental attributes, field stage, item range and battle status. Each member has a
 * Description attribute with its display text. Each enum is bound to SLGEnumConverter through
 * TypeConverter, so TypeDescriptor-based tooling converts values with that class. Most enums count
 * up from 0 and end with a COUNT member marked Browsable(false). SAItemUseType and SAMaterialType
 * jump to explicit values, so their numbers are sparse and cannot be walked as a 0..N range.
 */
using System.ComponentModel;


    /// <summary>
    /// Item use effect codes. Implicit members count up from SAIUT_NULL = -1, so SAIUT_USERECOVERY
    /// is 0 and each following line adds one, up to SAIUT_USEWARP = 61. There is no COUNT member
    /// because the explicit jumps below leave gaps.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAItemUseType
    {
        /// <summary>
        /// The -1 sentinel sits outside the implicit sequence, so the first real use type gets 0
        /// rather than 1.
        /// </summary>
        [Description("无")]
        SAIUT_NULL = -1,
            [Description("恢复") ]	SAIUT_USERECOVERY,
            [Description("状态恢复")   ]	SAIUT_USESTATUSRECOVERY,
            [Description("战斗回复沉默")   ]	SAIUT_REFRESH,
            [Description("变身")       ]	SAIUT_METAMO,
            [Description("加经验%")    ]	SAIUT_ADDEXP,
            [Description("气力伤害")   ]	SAIUT_USEIMPRECATE,
            [Description("气绝回复成耐力 ")   ]	SAIUT_USERESSURECT,
            [Description("加血药剂 融合用 ")   ]	SAIUT_USEFUSIONEDITBASE,
            [Description("非战斗状态自动回复耐久力/气力...")   ]	SAIUT_CHIKULASTONE,
            [Description("英雄的祝福 增加属性点 ")   ]	SAIUT_USESKUP,
            [Description("什么宝箱 似乎可以换得不错的东西 ")   ]	SAIUT_THROWITEMBOX,
            [Description("可随时到达另一半的身边 传送")   ]	SAIUT_LOVERSELECTUSER,
            [Description("食用后可在水底呼吸一小时 ")   ]	SAIUT_WATERWORDSTATUS,
            [Description("可习得宠技-采光术的罐头 ")   ]	SAIUT_USESKILLCANNED,
            [Description("战斗 催眠5回合前后")   ]	SAIUT_USESTATUSCHANGE,
            [Description("复活光精灵")    ]	SAIUT_RESANDDEF,
            [Description("捕获率up")    ]	SAIUT_USECAPTUREUP,
            [Description("使用后可暂时驱散敌人")   ]	SAIUT_USENOENEMY,
            [Description("降低遇敌机率")   ]	SAIUT_RANDENEMYEQUIPONE,
            [Description("单体光之精灵保护3次")   ]	SAIUT_USEMRECOVERY,
           [Description("麦克风")   ]     SAIUT_USEMIC,
           [Description("传说中波拉岛火属性的宝石")   ]     SAIUT_USEENCOUNTER,
           [Description("被加工的道具")   ]	SAIUT_USERENAMEITEM,
           [Description("恶魔宝石")   ]     SAIUT_USEDEATHCOUNTER,
           [Description("能带Lv40以下的宠物一起散步")   ]	SAIUT_PETFOLLOW,
           [Description("体力10点重新分配")   ]	SAIUT_CONSTITUTION,
           [Description("精灵召唤的使者信物")   ]	SAIUT_ANGELTOKEN,
           /// <summary>
           /// SAIUT_ANGELTOKEN and SAIUT_HEROTOKEN carry identical Description text, as do the many
           /// members labelled like SAIUT_NULL, so display text alone does not identify a single
           /// value.
           /// </summary>
           [Description("精灵召唤的使者信物")   ]	SAIUT_HEROTOKEN,
           [Description("有多黑洛斯效果的肉 ?")   ]	SAIUT_USEEFFECTTOHELOS,
           [Description("萨姆吉尔庄园的骑乘学习同意书")   ]	SAIUT_USELEARNRIDECODE,
           [Description("随即得到2D白虎一只 ? ")   ]	SAIUT_MYSTERIOUSGIFT,
           [Description("增加各项职业技能熟练度15点")   ]	SAIUT_ADDPRSKILLPERCENT,
           [Description("吸收地精灵威力的魔石")   ]	SAIUT_USEMAGIC,
           [Description("镶有地灵石的项链")   ]	SAIUT_USEOTHEREDITBASE,
           [Description("宠物姓名回复原设定")   ]	SAIUT_CHANGEPETOWNER,
           [Description("石器合约书 ? ")   ]	SAIUT_CONTRACT,
           [Description("吓年兽的强力道具 ? ")   ]	SAIUT_USEMAXREDSOCKS,
           [Description("马伦的葡萄 ? ")   ]	SAIUT_USEFIELDCHANGE,
           [Description("饲养森林的参观券，仅限一人使用限时30分钟 ? ")   ]	SAIUT_TIMETICKET,
           [Description("下雪啦 ? ")   ]	SAIUT_MAPEFFECT,
           [Description("求婚戒指 ? ")   ]	SAIUT_SETLOVERUSER,
           [Description("可随时到达爱人的身边 ? ")   ]	SAIUT_LOVERWARP,
           [Description("向你的爱人离婚吧")   ]	SAIUT_LOVERUNMARRY,
           [Description("可以帮你更改造型为豆丁")   ]	SAIUT_CHARAMETAMO,
           [Description("可以帮你更改性别 ? ")   ]	SAIUT_SEXMETAMO,
           [Description("可以帮你变成红色 ")   ]	SAIUT_COLORMETAMO,
           [Description("GM权限同意书 ? ")   ]	SAIUT_ADDFAME,
           [Description("使用该戒指运气可更改为大吉 ? ")   ]	SAIUT_LUCK,
           [Description("使用该戒指可变身为精灵王3分钟 ")   ]	SAIUT_METAMOTIME,
           [Description("无")   ]	SAIUT_GOLD,
           [Description("无")   ]	SAIUT_BATTLEPK,
           [Description("无")   ]	SAIUT_VIPRIDE,
           [Description("无")   ]	SAIUT_ADDMEMBERPOINT,
           [Description("增加职业技能15点  ")   ]	SAIUT_ADDPRSKILLPOINT,
           [Description("哑巴吃黄连 有苦让你说出来！ ? ")   ]	SAIUT_SETSILENTZERO,
           [Description("无")   ]	SAIUT_PETBEATITUDE,
           [Description("无")   ]	SAIUT_PETLEVELITEM,
           [Description("无")   ]	SAIUT_ITEMPETLOCKED,
           [Description("无")   ]	SAIUT_ONLINECOST,
           [Description("无")   ]	SAIUT_OLDTONEW,
           [Description("无")   ]	SAIUT_FIRECRACKER,
           [Description("传送")   ]	SAIUT_USEWARP,
           /// <summary>
           /// The explicit 100 leaves 62 through 99 unused between SAIUT_USEWARP and this member.
           /// Inserting a member above this line shifts every implicit value from that point down
           /// to SAIUT_USEWARP, but not this one.
           /// </summary>
           [Description("无")   ]	SAIUT_GMFUNCTION = 100,
             /// <summary>
             /// These continue implicitly from 100: SAIUT_EXP0 = 101, SAIUT_EXP1 = 102, SAIUT_EXP2
             /// = 103.
             /// </summary>
             [Description("exp0")   ] SAIUT_EXP0,
             [Description("exp1")   ] SAIUT_EXP1,
             [Description("exp2")   ] SAIUT_EXP2,
               /// <summary>
               /// Pinned to 105, so 104 is skipped after SAIUT_EXP2, and SAIUT_LAIJI then becomes
               /// 106.
               /// </summary>
               [Description("宠物包")   ] SAIUT_PETBAG = 105,
              [Description("来吉卡")   ] SAIUT_LAIJI,
                /// <summary>
                /// Pinned to 182, well past SAIUT_LAIJI (106), leaving 107 through 181 unassigned.
                /// </summary>
                [Description("1.82任务")   ] SAIUT_182 = 182,
            
    };

    /// <summary>
    /// Magic status codes numbered 0 through 3.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAMagicStatusType
    {
            [Description("无" ) ]	SAMST_NONE, 
            [Description("吸收" ) ]	SAMST_ABSORB,
            [Description("反射" ) ]	SAMST_REFLEX,
            [Description("无效" ) ]	SAMST_INVALID,
            /// <summary>
            /// COUNT is 4 here, the number of members above it, because they run contiguously from
            /// 0. It is flagged Browsable(false) so UI that honours that attribute does not offer
            /// it as a real choice.
            /// </summary>
            [Browsable(false)]
            SAMST_COUNT,
    };

    /// <summary>
    /// Target selection for magic, numbered 0 through 11. The first eight names and values match
    /// SAPetSkillTargetType one for one.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAMagicTargetType
    {
            [Description("自己")	]SAMGCTT_MYSELF,
            [Description("单人")	]SAMGCTT_OTHER,
            [Description("己方全体")	]SAMGCTT_ALLMYSIDE,
            [Description("敌方全体")	]SAMGCTT_ALLOTHERSIDE,
            [Description("全体")	]SAMGCTT_ALL,
            [Description("无")	]SAMGCTT_NONE,
            [Description("除当前角色外单体")	]SAMGCTT_OTHERWITHOUTMYSELF,
            [Description("除当前角色和宠物外单体")	]SAMGCTT_WITHOUTMYSELFANDPET,
            [Description("一方全体")	]SAMGCTT_WHOLEOTHERSIDE,
            [Description("敌方的某一人")	]SAMGCTT_SINGLE,

            [Description("敌方的某一列")	]SAMGCTT_ONE_ROW,
            [Description("敌方的所有人")	]SAMGCTT_ALL_ROWS,
            /// <summary>
            /// COUNT evaluates to 12, one past SAMGCTT_ALL_ROWS (11).
            /// </summary>
            [Browsable(false)]
            SAMGCTT_COUNT,
    };

    /// <summary>
    /// Magic effect kinds. These start from SAMT_NONE = -1, so SAMT_HP_RECOVERY is 0 and
    /// SAMT_MAGIC_STATUS2 is 13.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAMagicType
    {
        [Description("无")	]SAMT_NONE = -1, 
        [Description("复活")	]SAMT_HP_RECOVERY,
        [Description("加血")	]SAMT_HP,
        [Description("状态")	]SAMT_STATUS,
        [Description("状态恢复")	]SAMT_STATUS_RECOVERY,
        [Description("地水火风")	]SAMT_FIELD,
        [Description("属性反转")	]SAMT_ATTR_REVERSE,
        [Description("光镜守护")	]SAMT_MAGIC_STATUS,
        [Description("复活光镜守护")	]SAMT_HP_RECOVERY_MAGIC_STATUS,
        [Description("魔法攻击")	]SAMT_ATTACK,
        [Description("技能攻击")	]SAMT_SKILL,
        [Description("召唤攻击")	]SAMT_DRAGON,
        [Description("变身宠物")	]SAMT_METAMO,
        [Description("魔法属性1")	]SAMT_MAGIC_STATUS1,
        [Description("魔法属性2")	]SAMT_MAGIC_STATUS2,
        /// <summary>
        /// COUNT is 14, which counts only the non-negative members and leaves out SAMT_NONE. A loop
        /// over 0..COUNT-1 therefore never visits SAMT_NONE.
        /// </summary>
        [Browsable(false)]
        SAMT_COUNT,
    };

    /// <summary>
    /// Eight facings, numbered 0 through 7. They step around the compass from southwest, so adding
    /// 4 modulo 8 gives the opposite facing: SACMD_WEST (1) + 4 = 5, SACMD_EAST.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAMapDirectionType
    {
        /// <summary>
        /// Pinned to 0 so that the other facings get consecutive values up to SACMD_SOUTH = 7.
        /// </summary>
        [Description("西南")]
        SACMD_SOUTHWEST = 0,
        [Description("西")]
        SACMD_WEST,
        [Description("西北")]
        SACMD_NORTHWEST,
        [Description("北")]
        SACMD_NORTH,
        [Description("东北")]
        SACMD_NORTHEAST,
        [Description("东")]
        SACMD_EAST,
        [Description("东南")]
        SACMD_SOUTHEAST,
        [Description("南")]
        SACMD_SOUTH,
        /// <summary>
        /// COUNT is 8, the size of the facing cycle used as the modulus in the example above.
        /// </summary>
        [Browsable(false)]
        SACMD_COUNT,
    };

    /// <summary>
    /// Material and ingredient codes, grouped into numbered bands. There is no COUNT member, so
    /// iterating the values needs Enum.GetValues rather than a numeric range.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAMaterialType
    {
        [Description("无")	]SAMATLT_NONE = -1,

       
        /// <summary>
        /// Basic materials run from SAMATLT_ROCK = 0 through SAMATLT_CLAY = 14, after SAMATLT_NONE
        /// = -1. The values 15 to 19 are unused.
        /// </summary>
        [Description("石")	]SAMATLT_ROCK,
        [Description("木")	]SAMATLT_WOOD,
        [Description("皮")	]SAMATLT_SKIN,
        [Description("骨")	]SAMATLT_BONE,
        [Description("线")	]SAMATLT_THREAD,
        [Description("鳞")	]SAMATLT_SCALE,
        [Description("叶")	]SAMATLT_LEAF,
        [Description("土")	]SAMATLT_LAND,
        [Description("贝")	]SAMATLT_CONCH,
        [Description("壳")	]SAMATLT_SHELL,
        [Description("爪")	]SAMATLT_CLAW,
        [Description("水晶")]SAMATLT_CRYSTAL,
        [Description("花")	]SAMATLT_FLOWER,
        [Description("牙")	]SAMATLT_TOOTH,
        [Description("黏土")]SAMATLT_CLAY,
        /// <summary>
        /// Status band from 20 through 27. Its order (poison, paralysis, stone, confusion, drunk,
        /// sleep) differs from SABattleStatusType, so no single offset converts between the two.
        /// For example, SAMATLT_STONE is 22 while SABST_STONE is 4 and SABST_SLEEP is 3.
        /// </summary>
        [Description("毒")	]SAMATLT_POISON = 20,
        [Description("麻痹")]SAMATLT_PARALYSIS,
        [Description("石化")]SAMATLT_STONE,
        [Description("混乱")]SAMATLT_CONFUSION,
        [Description("酒醉")]SAMATLT_DRUNK,
        [Description("睡眠")]SAMATLT_SLEEP,
        [Description("回复")]SAMATLT_CURE,
        [Description("复活")]SAMATLT_RELIVE,
        
        /// <summary>
        /// Two-member band at 30 and 31.
        /// </summary>
        [Description("忠A")	]SAMATLT_LOYALA = 30,
        [Description("忠B")	]SAMATLT_LOYALB,
        
        /// <summary>
        /// Element band from 50 through 53, in the same order as SAAttributeType's
        /// SAAT_EARTH..SAAT_WIND, offset by 49 (SAMATLT_FIRE 52 against SAAT_FIRE 3).
        /// </summary>
        [Description("地")	]SAMATLT_EARTH = 50,
        [Description("水")	]SAMATLT_WATER,
        [Description("火")	]SAMATLT_FIRE,
        [Description("风")	]SAMATLT_WIND,

        /// <summary>
        /// Food band starting at 100. Forty-seven consecutive members carry it to SAMATLT_SOUPSTOCK
        /// = 146, so 147 to 199 stay unused.
        /// </summary>
        [Description("橡树果")	]SAMATLT_ACORN   = 100,
        [Description("豆")	]SAMATLT_BEANS,
        [Description("碳")	]SAMATLT_CARBON,
        [Description("砂糖")	]SAMATLT_SUGAR,
        [Description("香草")	]SAMATLT_VANILLA,
        [Description("肉")	]SAMATLT_MEAT,
        [Description("鱼")	]SAMATLT_FISH,
        [Description("串")	]SAMATLT_SKEWERS,
        [Description("卵")	]SAMATLT_EGG,
        [Description("饮用水")	]SAMATLT_DRINKWATER,
        [Description("盐")	]SAMATLT_SALT,
        [Description("虾")	]SAMATLT_SHRIMP,
        [Description("螃蟹")	]SAMATLT_CRAB,
        [Description("章鱼")	]SAMATLT_OCTOPUS,
        [Description("大蒜")	]SAMATLT_GARLIC,
        [Description("风")	]SAMATLT_ONIONS,
        [Description("胡椒")	]SAMATLT_PEPPER,
        [Description("香菇")	]SAMATLT_MUSHROOM,
        [Description("米")	]SAMATLT_RICE,
        [Description("海草")	]SAMATLT_SEAWEED,
        [Description("苹果")	]SAMATLT_APPLE,
        [Description("蜥蜴")	]SAMATLT_LIZARD,
        [Description("海星")	]SAMATLT_STARFISH,
        [Description("青蛙")	]SAMATLT_FROG,
        [Description("生姜")	]SAMATLT_GINGER,
        [Description("芦笋")	]SAMATLT_ASPARAGUS,
        [Description("红萝卜")	]SAMATLT_CARROTS,
        [Description("马铃薯")	]SAMATLT_POTATO,
        [Description("梨")	]SAMATLT_PEAR,
        [Description("樱桃")	]SAMATLT_CHERRY,
        [Description("竹笋")	]SAMATLT_BAMBOO,
        [Description("葡萄")	]SAMATLT_GRAPES,
        [Description("谷")	]SAMATLT_CEREALS,
        [Description("包心菜")	]SAMATLT_CABBAGE,
        [Description("青椒")	]SAMATLT_CHILI,
        [Description("番茄")	]SAMATLT_TOMATOE,
        [Description("茄子")	]SAMATLT_EGGPLANT,
        [Description("小黄瓜")	]SAMATLT_CUCUMBER,
        [Description("桃子")	]SAMATLT_PEACH,
        [Description("草莓")	]SAMATLT_STRAWBERRY,
        [Description("油")	]SAMATLT_OIL,
        [Description("橘子")	]SAMATLT_ORANGE,
        [Description("柿子")	]SAMATLT_PERSIMMON,
        [Description("白菜")	]SAMATLT_CHINESECABBAGE,
        [Description("南瓜")	]SAMATLT_PUMPKIN,
        [Description("味精")	]SAMATLT_MSG,
        [Description("高汤")	]SAMATLT_SOUPSTOCK,

        /// <summary>
        /// Metal and gem band, from SAMATLT_IRON = 200 through SAMATLT_PEARL = 207.
        /// </summary>
        [Description("铁")	]SAMATLT_IRON = 200,
        [Description("铜")	]SAMATLT_COPPER,
        [Description("钻石")	]SAMATLT_DIAMOND,
        [Description("红宝石")	]SAMATLT_RUBY,
        [Description("蓝宝石")	]SAMATLT_SAPPHIRE,
        [Description("绿宝石")	]SAMATLT_EMERALD,
        [Description("黄宝石")	]SAMATLT_TOPAZ,
        [Description("珍珠")	]SAMATLT_PEARL,

        /// <summary>
        /// Special band from 300. SAMATLT_SP0 through SAMATLT_SP8 occupy 300 to 308, and
        /// SAMATLT_ALCHEMY takes 309.
        /// </summary>
        [Description("恒冰结晶")	]SAMATLT_SP0 = 300,
        [Description("暴龙的尖牙")	]SAMATLT_SP1,
        [Description("蝎子的刺")	]SAMATLT_SP2,
        [Description("巨象的骨头")	]SAMATLT_SP3,
        [Description("海龙的骨头")	]SAMATLT_SP4,
        [Description("龙蜥的皮")	]SAMATLT_SP5,
        [Description("雷龙的骨头")	]SAMATLT_SP6,
        [Description("老虎的骨头")	]SAMATLT_SP7,
        [Description("人鱼的皮")	]SAMATLT_SP8,
        [Description("炼金粉末")	]SAMATLT_ALCHEMY,

        /// <summary>
        /// Second special band pinned at 320. Here each name's digits equal the value minus 300, so
        /// SAMATLT_SP20 = 320 and SAMATLT_SP34 = 334.
        /// </summary>
        [Description("雷尔一")	]SAMATLT_SP20 = 320,
        [Description("雷尔二")	]SAMATLT_SP21,
        [Description("雷尔三")	]SAMATLT_SP22,
        [Description("海盗一")	]SAMATLT_SP23,
        [Description("海盗二")	]SAMATLT_SP24,
        [Description("海盗三")	]SAMATLT_SP25,
        [Description("奶牛一")	]SAMATLT_SP26,
        [Description("奶牛二")	]SAMATLT_SP27,
        [Description("奶牛三")	]SAMATLT_SP28,
        [Description("忍者一")	]SAMATLT_SP29,
        [Description("忍者二")	]SAMATLT_SP30,
        [Description("忍者三")	]SAMATLT_SP31,
        [Description("绅士一")	]SAMATLT_SP32,
        [Description("绅士二")	]SAMATLT_SP33,
        [Description("绅士三")	]SAMATLT_SP34,
    };

    /// <summary>
    /// NPC kinds numbered from 0. The seventy-six implicit members run from SANT_NEWWARPMAN = 0 to
    /// SANT_TRANSERMAN = 75. Many members share one Description text.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SANpcType
    {
        [Description("新传送")	] SANT_NEWWARPMAN,
        [Description("旧传送")	] SANT_WARP,
        [Description("记录点")	] SANT_SAVEPOINT,
        [Description("战斗怪")	] SANT_ENEMY,
        [Description("暂不支持")	] SANT_QUEST,
        [Description("暂不支持")	] SANT_SHOP,
        [Description("暂不支持")	] SANT_MAN,
        [Description("暂不支持")	] SANT_HEALER,
        [Description("美容师")	] SANT_CHARM,
        [Description("宠物店")	] SANT_PETSHOP,
        [Description("公告板")	] SANT_SIGNBOARD,
        [Description("暂不支持")	] SANT_DENGON,
        [Description("道具寄存")	] SANT_POOLITEMSHOP,
        [Description("暂不支持")	] SANT_TRANSMAN,
        [Description("道具兑换")	] SANT_ITEMCHANGEMAN,
        [Description("暂不支持")	] SANT_PROFESSIONSHOP,
        [Description("宠物技能店")	] SANT_FREEPETSKILL,
        [Description("特殊宠物技能店")	] SANT_PETSKILLSHOP,
        [Description("宠物融合")	] SANT_PETFUSION,
        [Description("村民公告板")	] SANT_WINDOWMAN,
        [Description("暂不支持")	] SANT_LIMITSHOP,
        [Description("暂不支持")	] SANT_TIMEMAN,
        [Description("占卜师")	] SANT_LUCKYMAN,
        [Description("家族公告板")	] SANT_FAMILYMAN,
        [Description("银行")	] SANT_BANKMAN,
        [Description("赌博银行")	] SANT_GAMBLEBANK,
        [Description("赌博管理")	] SANT_GAMBLEMASTER,
        [Description("赌博转盘")	] SANT_GAMBLEROULETTE,
        [Description("暂不支持")	] SANT_ACTION,
        [Description("暂不支持")	] SANT_WELFARE,
        [Description("飞机")	] SANT_AIRPLANE,
        [Description("暂不支持")	] SANT_AUCTIONEER,
        [Description("暂不支持")	] SANT_BIGSMALLMASTER,
        [Description("暂不支持")	] SANT_BIGSMALLPET,
        [Description("长毛象")	] SANT_BUS,
        [Description("任务")	] SANT_EXCHANGEMAN,
        [Description("竞技场公告板")	] SANT_DUELRANKING,
        [Description("暂不支持")	] SANT_FMLETTER,
        [Description("庄园战斗申请")	] SANT_MANORSMAN,
        [Description("暂不支持")	] SANT_ALLDOMAN,
        [Description("暂不支持")	] SANT_CHECKMAN,
        [Description("转生")	] SANT_TRANSMIGRATION,
        [Description("暂不支持")	] SANT_BLACKSMITH,
        [Description("暂不支持")	] SANT_BOX,
        [Description("暂不支持")	] SANT_CLASS,
        [Description("暂不支持")	] SANT_DOOR,
        [Description("暂不支持")	] SANT_DOORMAN,
        [Description("庄园公告板")	] SANT_FMDENGON,
        [Description("暂不支持")	] SANT_FMHEALER,
        [Description("传送家族成员")	] SANT_FMPKCALLMAN,
        [Description("管理家族挑战")	] SANT_FMPKMAN,
        [Description("进入家族挑战")	] SANT_FMWARPMAN,
        [Description("暂不支持")	] SANT_GUN,
        [Description("暂不支持")	] SANT_IDENTIFIER,
        [Description("暂不支持")	] SANT_JANKEN,
        [Description("暂不支持")	] SANT_KEYMAN,
        [Description("道具商店")	] SANT_ITEMSHOP,
        [Description("镇民公告板")	] SANT_TOWNPEOPLE,
        [Description("暂不支持")	] SANT_MIC,
        [Description("暂不支持")	] SANT_MOVEWALL,
        [Description("暂不支持")	] SANT_MSG,
        [Description("暂不支持")	] SANT_MSG1,
        [Description("暂不支持")	] SANT_OLDMAN,
        [Description("猜谜")	] SANT_QUIZ,
        [Description("暂不支持")	] SANT_ROOMADMIN,
        [Description("暂不支持")	] SANT_SHIP,
        [Description("暂不支持")	] SANT_STEPSWITCH,
        [Description("暂不支持")	] SANT_TEMPLE,
        [Description("护士")	] SANT_WINDOWHEALER,
        [Description("暂不支持")	] SANT_PETRACEMASTER,
        [Description("暂不支持")	] SANT_PETRACEPET,
        [Description("骑宠师")	] SANT_RIDERMAN,
        [Description("暂不支持")	] SANT_SCHEDULEMAN,
        [Description("暂不支持")	] SANT_NEWNPCMAN,
        [Description("特殊商店")	] SANT_VIPSHOP,
        [Description("传送")	] SANT_TRANSERMAN,
        /// <summary>
        /// Pinned to 100, leaving 76 through 99 unassigned.
        /// </summary>
        [Description("暂不支持")	] SANT_BodyLan = 100,
        /// <summary>
        /// COUNT is 101, one past SANT_BodyLan. Because of the gap before 100, this is not the
        /// member count (77), so treat it only as an upper bound on values.
        /// </summary>
        [Browsable(false)]
        SANT_COUNT,
    };

    /// <summary>
    /// Pet skill targets numbered 0 through 7. They have the same names and values as the first
    /// eight SAMagicTargetType members, so a cast between the two keeps the meaning of those eight.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAPetSkillTargetType
    {
        [Description("自己")	] SAPSTT_MYSELF,
        [Description("单体")	] SAPSTT_OTHER,
        [Description("己方全体")	] SAPSTT_ALLMYSIDE,
        [Description("敌方全体")	] SAPSTT_ALLOTHERSIDE,
        [Description("全体")	] SAPSTT_ALL,
        [Description("无")	] SAPSTT_NONE,

        [Description("除当前角色外单体")	] SAPSTT_OTHERWITHOUTMYSELF,
        [Description("除当前角色和宠物外单体")	] SAPSTT_WITHOUTMYSELFANDPET,

        /// <summary>
        /// COUNT is 8.
        /// </summary>
        [Browsable(false)]
        SAPSTT_COUNT,
    };

    /// <summary>
    /// Equipment kinds numbered 0 through 3. COUNT is 4.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAItemType
    {
        [Description("武器")	] SAIT_WEAPON = 0,
        [Description("防具")	] SAIT_ARMOUR,
        [Description("饰品")	] SAIT_ACCESSORY,
        [Description("道具")	] SAIT_OTHER,
        [Browsable(false)]
        SAIT_COUNT,
    };

    /// <summary>
    /// Elemental attributes. SAAT_NONE = 0 occupies the first slot, so the four elements are 1
    /// through 4 and COUNT is 5.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAAttributeType
    {
        [Description("无")	] SAAT_NONE = 0,
        [Description("地")	] SAAT_EARTH,
        [Description("水")	] SAAT_WATER,
        [Description("火")	] SAAT_FIRE,
        [Description("风")	] SAAT_WIND,
        [Browsable(false)]
        SAAT_COUNT,
    };

    /// <summary>
    /// When an effect applies. SAFST_ALL = 0 covers both stages, and battle and field are 1 and 2.
    /// COUNT is 3.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAFieldStageType
    {
        [Description("全部")	] SAFST_ALL = 0,
        [Description("战斗")	] SAFST_BATTLE,
        [Description("非战斗")	] SAFST_FIELD,
        [Browsable(false)]
        SAFST_COUNT,
    };

    /// <summary>
    /// Item reach, numbered 0 through 4. These names and values match the first five members of
    /// SAMagicTargetType and SAPetSkillTargetType. COUNT is 5.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SAItemRangeType
    {
        [Description("自己")	] SAIRT_MYSELF = 0,
        [Description("单体")	] SAIRT_OTHER,
        [Description("己方全体")	] SAIRT_ALLMYSIDE,
        [Description("敌方全体")	] SAIRT_ALLOTHERSIDE,
        [Description("全体")	] SAIRT_ALL,
        [Browsable(false)]
        SAIRT_COUNT,
    };

    /// <summary>
    /// Battle status codes. SABST_NONE = 0 and the six statuses are 1 through 6, so COUNT is 7.
    /// </summary>
    [TypeConverter(typeof(SLGEnumConverter))]
    public enum SABattleStatusType
    {
        [Description("无")	] SABST_NONE = 0,
        [Description("毒")	] SABST_POISON,
        [Description("麻痹")	] SABST_PARALYSIS,
        [Description("睡眠")	] SABST_SLEEP,
        [Description("石化")	] SABST_STONE,
        [Description("酒醉")	] SABST_DRUNK,
        [Description("混乱")	] SABST_CONFUSION,
        /// <summary>
        /// COUNT is 7. It includes SABST_NONE, so it is one more than the number of actual
        /// statuses.
        /// </summary>
        [Browsable(false)]
        SABST_COUNT,
    };
