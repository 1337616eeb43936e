/*
 * Holds the game's fixed tuning values as constants and static readonly fields, with nested
 * classes grouping store prices, coin-pack sizes, item fall speeds, a layer number and the review
 * prompt. No member has behavior or any state beyond its fixed value.
 */
using UnityEngine;

public class Constantes
{
    //Limites da tela
    public const float LIMIT_Y_UP = 2.3f;
    /// <summary>
    /// In the match tests a vehicle at y = -2.2, below this line, survives the dynamite while one
    /// at y = 0 is cleared.
    /// </summary>
    public const float LIMIT_Y_DOWN_ATOMIC = -2.0f;
    /// <summary>
    /// Pooled objects sit at z = -100, so the tests treat any object with z below -99 as pooled
    /// rather than on screen.
    /// </summary>
    public static readonly Vector3 POSITION_IN_POOL = new Vector3(0, 0, -100);

    //Waves
    public const float WAVE_DURATION_TIME = 30.0f;
    public const int NUMBER_OF_WAVES_NORMAL_MODE = 20;
    public const int INITIAL_WAVE_HARD_MODE = 10;

    //Chances (%)
    public const int CHANCE_TO_APPEAR_PANDORAS_BOX = 20;
    /// <summary>
    /// The tests expect a 20% drop chance when a better-luck item is owned, NORMAL plus MORE (10 +
    /// 10), and 5% in hardcore, HARD alone.
    /// </summary>
    public const float CHANCE_DROP_COIN_NORMAL = 10.0f;
    public const float CHANCE_DROP_COIN_HARD = 5.0f;
    public const float CHANCE_DROP_COIN_MORE = 10.0f;

    //Vidas e moedas
    public const int DEFAULT_AMOUNT_OF_LIVES_NORMAL = 3;
    public const int EXTRA_AMOUNT_OF_LIVES = 1;
    public const int AMOUNT_OF_COINS_GOLDEN_CAT = 3;

    //Colliders
    public static readonly Vector3 BOX_SIZE_LIFE = new Vector3(0.4f, 0.4f, 1.0f);
    public static readonly Vector3 BOX_SIZE_ZIGZAG = new Vector3(0.45f, 0.6f, 1.0f);
    public static readonly Vector3 BOX_CENTER_ZIGZAG = new Vector3(0.0f, 0.1f, 0.0f);

    //Score
    public static readonly Color COLOR_SCORE_ENABLED = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public static readonly Color COLOR_SCORE_DISABLED = new Color(1.0f, 1.0f, 1.0f, 0.3f);
    public static readonly int[] SCORE_POINTS = new int[] { 100000, 75000, 50000, 30000, 20000, 15000, 10000, 5000, 2500, 1000 };

    public class StorePrices
    {
        public const int PRICE_SWORD = 350;
        public const int PRICE_CANNON = 125;
        public const int PRICE_ATOMIC = 100;
        public const int PRICE_DOUBLE_COIN = 150;
        public const int PRICE_BETTER_LUCK = 125;
        public const int PRICE_SECOND_CHANCE = 1000;
        public const int PRICE_EXTRA_HEART = 2500;
        public const int PRICE_SURVIVAL_MODE = 2500;
        public const int PRICE_HARDCORE = 10000;
        public const int POINTS_TO_HARDCORE = 500000;
    }

    public class CoinGivenInCoinPack
    {
        public const int COINS_IN_COINPACK1 = 2500;
        public const int COINS_IN_COINPACK2 = 10000;
        public const int COINS_IN_COINPACK3 = 30000;
        public const int COINS_IN_COINPACK4 = 100000;
    }

    public class ItemVars
    {
        public const float SPEED_FALL_MAX = 1.0f;
        /// <summary>
        /// Added to SPEED_FALL_MAX it gives 1.0 - 0.5 = 0.5, the fall step the tests expect when
        /// slow coins are owned.
        /// </summary>
        public const float STEP_FALL_MAX_SLOW_COINS = -0.5f;
    }

    public class LayerNumbers
    {
        public const int GUI = 8;
    }

    public class ReviewPopup
    {
        public const int PLAYS_TO_ASK_REVIEW = 5;
        public static readonly string REVIEW_TEXT = Strings.ASK_REVIEW_TEXT;
    }
}
