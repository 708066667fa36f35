/*
 * A lazily created singleton component, kept across scene loads, that passes ad requests to
 * Android through static Java calls on the UnityPlayer class and reports outcomes through a single
 * callback. It also holds an English-to-Chinese table for rewriting UI Text. Instance creates the
 * object on first use, and Awake fills the table. ShowAds checks availability first; when no ad is
 * available, it requests a load and reports failure at once. Outcomes reach the callback either
 * from ShowAds failures or from OnAdsCompleted and OnAdsRejected, which parse the ad type from a
 * string. Translate rewrites a Text in place, by exact lookup or else by ordered substring
 * replacement.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    /// <summary>
    /// Values are implicit: VIDEO 0, INTERSTITIAL 1, BANNER 2. These integers, not the names, are
    /// what the Java calls receive and what OnAdsCompleted and OnAdsRejected parse back, so
    /// reordering members changes what each number means on both sides.
    /// </summary>
    public enum eMyAdsTypes
    {
        VIDEO,
        INTERSTITIAL,
        BANNER,
    }

    public class MyAdsManager : MonoBehaviour
    {
        /// <summary>
        /// Single receiver of every ad outcome, as (type, success); SetCallback replaces any
        /// earlier delegate rather than adding to it.
        /// </summary>
        public System.Action<eMyAdsTypes, bool> callback;
        public void SetCallback(System.Action<eMyAdsTypes, bool> val) { callback = val; }
		/// <summary>
		/// Public and writable, so Instance returns whatever is stored here; within this class it
		/// is set only by the Instance getter.
		/// </summary>
		public static MyAdsManager instance = null;
        /// <summary>
        /// Re-entrancy flag for Translate: it is true while a translation runs, so a nested call
        /// returns without touching its Text.
        /// </summary>
        private bool isProcess = false;

		/// <summary>
		/// On first access, or after the stored instance has been destroyed (Unity's overloaded ==
		/// treats a destroyed object as null), this builds a new GameObject, marks it to survive
		/// scene loads and attaches this component. Awake runs during AddComponent, so the
		/// translation table is filled before the reference is returned.
		/// </summary>
		public static MyAdsManager Instance
		{
			get
			{
				if (null == instance)
				{
					GameObject gameObject = new GameObject("MyAdsManager");
					DontDestroyOnLoad(gameObject);
					instance = gameObject.AddComponent<MyAdsManager>();
				}
				return instance;
			}
		}

        public void ShowAds(eMyAdsTypes adsType, string arg)
        {
            try
            {
                Debug.Log("####################ShowAds, adsType: " + adsType + ", " + arg);
                // Availability is checked first, and IsAdsAvailable also returns false on any
                // exception. When no ad is available, a load is requested, its bool result is
                // discarded, and failure is reported at once through OnAdsResult.
                if (!IsAdsAvailable(adsType, arg))
                {
                    RequestAds(adsType, arg);
                    OnAdsResult(adsType, false);
                }
                else
                {
                    // The int cast sends the enum's numeric value, and arg is passed through
                    // unchanged. Success is not reported on this path, so the outcome reaches the
                    // callback only if OnAdsCompleted or OnAdsRejected is later called.
                    using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        jc.CallStatic("showAds", (int)adsType, arg);
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception, including one from the Java bridge, is logged and reported as a
                // failure, so the callback still gets an answer.
                Debug.Log("##: " + e.Message + ", " + e.StackTrace);
                OnAdsResult(adsType, false);
            }
        }

        /// <summary>
        /// Hiding has no result: unlike ShowAds, a failure here is only logged, and the callback is
        /// never called.
        /// </summary>
        public void HideAds(eMyAdsTypes adsType)
        {
            Debug.Log("####################HideAds, adsType: " + adsType);
            try
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    jc.CallStatic("hideAds", (int)adsType);
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("##: " + e.Message + ", " + e.StackTrace);
                Debug.Log("#No hideAds");
            }
        }

        /// <summary>
        /// Returns the Java side's answer; any exception yields false, which ShowAds treats the
        /// same as no ad being available.
        /// </summary>
        public bool IsAdsAvailable(eMyAdsTypes adsType, string arg)
        {
            try
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    return jc.CallStatic<bool>("isAdsAvailable", (int)adsType, arg);
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("##: " + e.Message + ", " + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Returns the Java side's bool, or false on any exception; ShowAds calls this but ignores
        /// the returned value.
        /// </summary>
        public bool RequestAds(eMyAdsTypes adsType, string arg)
        {
            try
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    return jc.CallStatic<bool>("requestAds", (int)adsType, arg);
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("##: " + e.Message + ", " + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Takes the ad type as a decimal string, for example "0" for VIDEO, and reports success.
        /// Text that doesn't parse as an int is dropped without any report. A parsed value is cast
        /// without a range check, so "5" reaches the callback as an undefined eMyAdsTypes value.
        /// </summary>
        public void OnAdsCompleted(string adsType)
        {
            int value = -1;
            if(int.TryParse(adsType, out value))
            {
                OnAdsResult((eMyAdsTypes)value, true);
            }
        }

        /// <summary>
        /// Parses the string the same way as OnAdsCompleted but reports failure; for example, "2"
        /// reaches the callback as (BANNER, false).
        /// </summary>
        public void OnAdsRejected(string adsType)
        {
            int value = -1;
            if (int.TryParse(adsType, out value))
            {
                OnAdsResult((eMyAdsTypes)value, false);
            }
        }

		/// <summary>
		/// Central dispatch for every outcome; when no callback has been set, the result is only
		/// logged and otherwise lost.
		/// </summary>
		public void OnAdsResult(eMyAdsTypes adsType, bool result)
		{
 			if (null != callback)
			{
				callback(adsType, result);
			}
			else
			{
                Debug.Log("##RegisterCallback");
			}
		}

        /// <summary>
        /// Exact-match table from English UI strings to Chinese. It uses the default case-sensitive
        /// comparer, so mixed-case and upper-case forms are separate keys and each must be listed
        /// to be matched.
        /// </summary>
        private Dictionary<string, string> cnMap = new Dictionary<string, string>();
        /// <summary>
        /// Fills the table once per component. Dictionary.Add throws on a repeated key, so a
        /// duplicate entry here would abort Awake and leave every later entry missing.
        /// </summary>
        void Awake()
        {
            cnMap.Add("BUY SLOT?", "购买槽位?");
            cnMap.Add("Do you realy want to buy Weapon slot for 250 gems?", "确定使用250钻石购买武器槽吗？");
            cnMap.Add("Do you realy want to buy Weapon slot for 1500 gems?", "确定使用1500钻石购买武器槽吗？");
            cnMap.Add("AUTO AIM", "自动瞄准");
            cnMap.Add("CURRENT BALANCE", "当前余额");
            cnMap.Add("EXCHANGE", "兑换");
            cnMap.Add("YOUR PROFIT", "你的利润");
            cnMap.Add("GET BONUS", "获得奖金");
            cnMap.Add("Drug", "药物");
            cnMap.Add("Glock", "小精灵");
            cnMap.Add("You drained your stamina, watch ads to refill it immediately.", "体力已用完，是否观看广告立即恢复？");
            cnMap.Add("Watch ads for resurrecting without paying money?", "是否观看广告立即复活？");
            cnMap.Add("EXIT GAME", "退出游戏");
            cnMap.Add("CANCEL", "取消");
            cnMap.Add("EXIT", "退出");
            cnMap.Add("EXP", "经验");
            cnMap.Add("DAILY BONUSES", "每日奖励");
            cnMap.Add("MONEY:", "金钱:");
            cnMap.Add("GEM:", "钻石:");
            cnMap.Add("CONTINUE", "继续");
            cnMap.Add("MISSION COMPLETE!", "任务完成！");
            cnMap.Add("Are you sure?", "确定退出？");
            cnMap.Add("SOUNDS", "音效");
            cnMap.Add("VIEW DISTANCE", "视野距离");
            cnMap.Add("SOUND SETTINGS", "声音");
            cnMap.Add("QUALITY SETTINGS", "质量");
            cnMap.Add("SOUND", "声音");
            cnMap.Add("LOW", "低");
            cnMap.Add("SP", "技能点");
            cnMap.Add("+ 5 SP", "+5技能点");
            cnMap.Add("ULTRA", "极高");
            cnMap.Add("TRAFFIC DENSITY", "交通密度");
            cnMap.Add("QUALITY", "质量");
            cnMap.Add("MID", "中");
            cnMap.Add("AMBIENT SOUNDS / MUSIC", "环境音乐");
            cnMap.Add("HIGH", "高");
            // Case-variant pairs such as this one map to the same Chinese text, so either form of
            // the string translates.
            cnMap.Add("Steal Jeep, Taxi and Cabriolet", "偷吉普车、出租车和敞篷车");
            cnMap.Add("STEAL JEEP, TAXI AND CABRIOLET", "偷吉普车、出租车和敞篷车");
            cnMap.Add("Find all wrenches", "找到所有扳手");
            cnMap.Add("FIND ALL WRENCHES", "找到所有扳手");
            cnMap.Add("Find all Pagliacci Faces", "找到所有帕格里亚奇面");
            cnMap.Add("FIND ALL PAGLIACCI FACES", "找到所有帕格里亚奇面");
            cnMap.Add("It was joke", "那是个笑话");
            cnMap.Add("IT WAS JOKE", "那是个笑话");
            cnMap.Add("DIE BY DROWNING, COLLISION, EXPLOSION AND CAR ACCIDENT", "坠落、碰撞、爆炸和汽车事故造成的死亡");
            cnMap.Add("DANIEL IS BACK!", "丹尼尔回来了！");
            cnMap.Add("DANIEL ARE BACK!", "丹尼尔回来了！");
            cnMap.Add("PIGI", "皮吉");
            cnMap.Add("DRIVE TAXI FOR 600 SECONDS", "开出租车600秒");
            cnMap.Add("MEATMAN", "肉贩子");
            cnMap.Add("SHOPAHOLIC", "购物狂");
            cnMap.Add("GRINDER", "研磨机");
            cnMap.Add("KILL 100 PEOPLE", "击杀100人");
            cnMap.Add("ACHIEVMENTS", "成就");
            cnMap.Add("ToolMaster", "工具管理员");
            cnMap.Add("TOOLMASTER", "工具管理员");
            cnMap.Add("BUY 10 THINGS", "买10件东西");
            cnMap.Add("EASY MONEY", "容易赚的钱");
            cnMap.Add("DIE 10 TIMES", "死亡10次");
            cnMap.Add("GET LEVEL 20", "达到20级");
            cnMap.Add("TO BE, OR NOT TO BE", "是，还是不是");
            cnMap.Add("M-M-M-MONSTER KILL", "怪物击杀");
            cnMap.Add("Find Browny, Whitey, Blacky, etc.", "找到布朗尼，白，黑等。");
            cnMap.Add("FIND BROWNY, WHITEY, BLACKY, ETC.", "找到布朗尼，白，黑等。");
            cnMap.Add("YES", "好的");
            cnMap.Add("NO", "不了");
            cnMap.Add("START A NEW GAME?", "重新开始游戏？");
            cnMap.Add("All progress will be lost.", "你将丢失所有进度！");
            cnMap.Add("BUY", "获取");
            cnMap.Add("EQUIP", "装备");
            cnMap.Add("DAMAGE", "伤害");
            cnMap.Add("Damage Type:", "伤害类型：");
            cnMap.Add("ATTACK SPEED", "攻击速度");
            cnMap.Add("AmmoType:", "弹药类型：");
            cnMap.Add("AXE", "斧头");
            cnMap.Add("HEAVY DAMAGE MELEE WEAPON.", "重伤害近战武器。");
            cnMap.Add("CROWBAR", "撬棍");
            cnMap.Add("A SIMPLE CROWBAR. CHEAP AND EFFECTIVE.", "一个简单的撬棍。便宜又有效。");
            cnMap.Add("NEW ITEMS", "新道具");
            cnMap.Add("UPGRADE", "升级");
            cnMap.Add("Watch ads to gain free gems?", "观看广告获得免费钻石？");
            cnMap.Add("FREE-X25!", "免费-X25");
            cnMap.Add("YELLOW SUPER COSTUME", "黄色超级服装");
            cnMap.Add("YELLOW COSTUME", "黄色服装");
            cnMap.Add("CAR ACCELERATION", "汽车加速");
            cnMap.Add("HEALTH", "生命");
            cnMap.Add("MELEE DAMAGE", "近身攻击");
            cnMap.Add("ENERGY DEFENCE", "能量防御");
            cnMap.Add("UNEQUIP", "卸下");
            cnMap.Add("GREEN SUPER COSTUME", "绿色超级服装");
            cnMap.Add("GREEN COSTUME", "绿色服装");
            cnMap.Add("STAMINA", "体力");
            cnMap.Add("DRIVING MAX SPEED", "最大驾驶速度");
            cnMap.Add("SCATTER BULLETS", "散弹");
            cnMap.Add("BULLET DEFENCE", "子弹防御");
            cnMap.Add("HOODIE", "帽衫");
            cnMap.Add("PLAID CASUAL LONG SLEEVE HOODIE", "格子休闲长袖连帽衫");
            cnMap.Add("EXPLOTION DEFENCE", "攻击防御");
            cnMap.Add("FUR PIMP COAT", "皮条客大衣");
            cnMap.Add("A HOODED PIMP JACKET", "带兜帽的皮条客夹克");
            cnMap.Add("BLACK GLOVES", "黑手套");
            cnMap.Add("BLACK LEATHER GLOVES", "黑色皮手套");
            cnMap.Add("MELEE ATTACK SPEED", "近战攻击速度");
            cnMap.Add("COAT WITH SCARF", "围巾外套");
            cnMap.Add("STYLISH COMBO!", "时尚组合");
            cnMap.Add("WHITE SHIRT", "白衬衫");
            cnMap.Add("CASUAL", "便装");
            cnMap.Add("GREEN GLOVES", "绿色手套");
            cnMap.Add("GREEN RUBBER GLOVES", "绿色橡胶手套");
            cnMap.Add("HEALTH REGENERATION", "生命恢复");
            cnMap.Add("CHEST ARMOR", "胸甲");
            cnMap.Add("FOR THE REAL SUPER SOLDIERS!", "超级战士专用");
            cnMap.Add("BAT", "球棒");
            cnMap.Add("HATCHET", "短柄斧");
            cnMap.Add("BATON", "指挥棒");
            cnMap.Add("POLICE BATON.", "警棍");
            cnMap.Add("GOLFCLUB", "高尔夫");
            cnMap.Add("DRIVER GOLF CLUB.", "高尔夫");
            cnMap.Add("BUTTERFLY", "蝴蝶刀");
            cnMap.Add("BUTTERFLY KNIFE. FAST AND EFFECTIVE.", "蝴蝶刀。快速有效。");
            cnMap.Add("EXPLOSION FORCE", "爆炸力度");
            cnMap.Add("SUN GLASES", "太阳眼镜");
            cnMap.Add("AGENT'S GLASSES", "探员眼镜");
            cnMap.Add("EXPLOSION DAMAGE", "爆炸损伤");
            cnMap.Add("CARTOON HAT", "卡通帽子");
            cnMap.Add("TIME FOR ADVENTURES", "冒险的时间");
            cnMap.Add("RED HAT", "红帽子");
            cnMap.Add("LONG KNIT BEANIE SKI CAP HAT IN ORANGE", "橙色长针织便帽滑雪帽");
            cnMap.Add("KNIT HAT", "针织帽");
            cnMap.Add("WARM, STRETCHY CUFF HAT", "暖和的帽子");
            cnMap.Add("FANTASY HELMET", "幻想头盔");
            cnMap.Add("LORDS NEVER WORRY", "上帝从不担心");
            cnMap.Add("PHARAOH MASK", "法老面具");
            cnMap.Add("GOLDEN MASK OF TUTANKHAMEM", "图坦卡姆金面具");
            cnMap.Add("DEMON MASK", "恶魔面具");
            cnMap.Add("ASIAN TRADITIONAL DEMON MASK", "亚洲传统魔鬼面具");
            cnMap.Add("CAP", "帽");
            cnMap.Add("COOL CAP FOR A COOL GUY", "酷家伙的酷帽子");
            cnMap.Add("FLAT CAP", "平帽");
            cnMap.Add("WOOL LODEN GREEN FLAT CAP", "羊毛罗登绿平帽");
            cnMap.Add("WHITE THEATER MASK", "白色剧场面具");
            cnMap.Add("ANONYMOUS!", "匿名！");
            cnMap.Add("TANKY", "坦克");
            cnMap.Add("OMG!!!", "太牛了！");
            cnMap.Add("CHOPGX", "肖克思");
            cnMap.Add("IT'S CHOPPER BABY!", "是直升机，宝贝！");
            cnMap.Add("GP LINE", "摩托");
            cnMap.Add("IT'S NOT FASTER THAN A SPEEDING BULLET, BUT IT'LL GET YOU THERE PRETTY QUICK", "它不会比高速子弹快，但它会很快把你带到那里。");
            cnMap.Add("MAX SPEED", "最大速度");
            cnMap.Add("ACCELERATION", "加速度");
            cnMap.Add("UNIVERSAL", "通用");
            cnMap.Add("MOST AMAZING LOWEST PRICED CAR!", "最棒的低价车！");
            cnMap.Add("THIEFWAGON", "货车");
            cnMap.Add("CARGO VAN CAR", "货车");
            cnMap.Add("MR. SMALL", "小车");
            cnMap.Add("FUN TO DRIVE.  EASY TO COVER.", "驾驶乐趣。易于覆盖。");
            cnMap.Add("TAXI", "出租车");
            cnMap.Add("TAXI CAR", "出租车");
            cnMap.Add("ROOFAWAY", "屋顶");
            cnMap.Add("ROOF AWAY...", "掀掉屋顶...");
            cnMap.Add("DZHEEP", "德泽普");
            cnMap.Add("JEEP WON'T TURN OVER", "吉普不会翻车的");
            cnMap.Add("MUSCLE CAR", "肌肉车");
            cnMap.Add("POLICE CAR", "警察");
            cnMap.Add("BLUE SPORT CAR", "蓝色跑车");
            cnMap.Add("YELLOW SPORT CAR", "黄色跑车");
            cnMap.Add("ARMOR PANTS", "防弹裤");
            cnMap.Add("SNEAKERS", "运动鞋");
            cnMap.Add("ARMOR BOOTS", "防弹靴");
            cnMap.Add("SPORT PANTS", "运动裤");
            cnMap.Add("SAND JEANS", "沙牛仔裤");
            cnMap.Add("BROWN PANTS AND WHITE BOOTS", "棕色裤子和白色靴子");
            cnMap.Add("RED SUPER COSTUME", "红色超级服装");
            cnMap.Add("LAUNCHER", "发射器");
            cnMap.Add("RPG", "榴弹炮");
            cnMap.Add("FLASH", "闪光");
            cnMap.Add("MINIGUN", "微型枪");
            cnMap.Add("RAILGUN", "轨道炮");
            cnMap.Add("SHOTGUN", "猎枪");
            cnMap.Add("SHORT SHOTGUN", "短枪");
            cnMap.Add("GLOCK", "手枪");
            cnMap.Add("MAGNUM", "马格南");
            cnMap.Add("DESERT EAGLE", "沙漠之鹰");
            cnMap.Add("BLASTER", "布拉斯特");
            cnMap.Add("UZI", "乌兹");
            cnMap.Add("NIGH VOLTAGE BATTERY", "近电压蓄电池");
            cnMap.Add("HVBATTERY", "高压电池");
            cnMap.Add("BATTERY", "电池");
            cnMap.Add("GRENADE", "手榴弹");
            cnMap.Add("QUESTS", "任务");
            cnMap.Add("You don't have quests", "当前没有任务");

            cnMap.Add("SHOW QUEST ARROW", "显示任务箭头");

            // The radio station names translate only on an exact match of the whole text; a longer
            // string containing them falls through to the substring pass in Translate, which has
            // no rules for them.
            cnMap.Add("Radio OFF", "收音机关");
            cnMap.Add("RoosteR FM", "公鸡调频");
            cnMap.Add("Carnivorous", "食肉动物");
            cnMap.Add("City wave", "城市波");
            cnMap.Add("Discharge", "释放");
            cnMap.Add("OBJECTIVE: Kill or be killed", "目标：杀掉或被杀掉");
            cnMap.Add("Destroy Pencil", "销毁铅笔");
            cnMap.Add("Angry Pencil", "生气的铅笔");
            cnMap.Add("ANGRY PENCIL", "生气的铅笔");
            cnMap.Add("Health", "生命");
            cnMap.Add("START MISSION", "开始任务");
            cnMap.Add("RESTART MISSION", "重做任务");
            cnMap.Add("REWARD:", "奖励:");
        }

        /// <summary>
        /// Translation runs in two stages. An exact match on the whole text wins and ends the work.
        /// Otherwise the text may be logged and is then run through fixed substring replacements,
        /// so a mixed string like "LVL 12" becomes "等级 12".
        /// </summary>
        public void Translate(Text text)
        {
            // A nested call made while one is in progress returns at once and leaves its Text
            // unchanged.
            if (isProcess) return;
            isProcess = true;
            if(cnMap.ContainsKey(text.text))
            {
                text.text = cnMap[text.text];
            }
            else
            {
                // Empty text and the literal counts "0" and "10" are not logged, so only other
                // unmatched strings appear in the log.
                if (!string.IsNullOrEmpty(text.text) && !text.text.Equals("0") && !text.text.Equals("10"))
                {
                    Debug.Log("##:"+text.text);
                }
                // Replacements run in this order, and each one sees the previous one's output.
                // Longer phrases come before their parts, so "EXP BONUS: 5" becomes "经验加成: 5" here
                // rather than being split by the bare "EXP" rule further down. string.Replace is
                // ordinal and case-sensitive, so "AMMOTYPE:" and "AmmoType:" need separate rules.
                text.text = text.text.Replace("You drained your stamina, watch ads to refill it immediately.", "体力已用完，是否观看广告立即恢复？");
                text.text = text.text.Replace("You are out of ammo, watch ads to get some free ammunition", "弹药已耗尽，是否观看广告获得一些弹药");
                text.text = text.text.Replace("Watch ads for resurrecting without paying money?", "是否观看广告立即复活？");
                text.text = text.text.Replace("You have collected", "你收集了");
                text.text = text.text.Replace("DEFENCE IGNORENCE:", "免伤:");
                text.text = text.text.Replace("DAMAGE TYPE:", "伤害类型:");
                text.text = text.text.Replace("AMMOTYPE:", "弹药类型:");
                text.text = text.text.Replace("CURRENT AMOUNT:", "当前数量:");
                text.text = text.text.Replace("LVL", "等级");
                text.text = text.text.Replace("AmmoType:", "弹药类型:");
                text.text = text.text.Replace("VIP", "会员");
                text.text = text.text.Replace("MONEY BONUS:", "货币加成:");
                text.text = text.text.Replace("EXP BONUS:", "经验加成:");
                // Bare words such as "BULLET" or "ENERGY" are replaced wherever they occur,
                // including inside longer phrases, so an unmatched "ENERGY SHIELD" would become
                // "能量伤害 SHIELD".
                text.text = text.text.Replace("BULLET", "子弹");
                text.text = text.text.Replace("ROCKET", "火箭");
                text.text = text.text.Replace("MELEEHIT", "近身伤害");
                text.text = text.text.Replace("ENERGY", "能量伤害");
                text.text = text.text.Replace("BATTERY", "电池");
                text.text = text.text.Replace("GRENADE", "手榴弹");
                text.text = text.text.Replace("starting.", "开始");
                text.text = text.text.Replace("cash", "现金");
                text.text = text.text.Replace("ammo", "弹药");
                text.text = text.text.Replace("complete!", "完成！");
                text.text = text.text.Replace("EXP", "经验");

                text.text = text.text.Replace("Tool", "工具");
                text.text = text.text.Replace("Defeat", "失败");
                text.text = text.text.Replace("DEFEAT", "失败");

                // Only text that both starts with "NO" and ends with "SIGNAL" gets these two
                // rules; every "NO" in it is then replaced, so "NO SIGNAL" becomes "没有 信号".
                if(text.text.StartsWith("NO") && text.text.EndsWith("SIGNAL"))
                {
                    text.text = text.text.Replace("NO", "没有");
                    text.text = text.text.Replace("SIGNAL", "信号");
                }
            }
            // The flag is cleared only here, after all the rewriting above, so the guard covers
            // the whole operation.
            isProcess = false;
        }
    }
}
