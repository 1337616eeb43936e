/*
 * Holds the game's player-facing text in Portuguese and English, plus fixed names for animations,
 * scenes and scene objects, grouped into nested classes. Each localized value is chosen once, when
 * its class's static fields are initialized, by the Portugues property. That property is true only
 * when Application.systemLanguage is Portuguese, and every other language gets English. Because
 * the choice is made at initialization, text already built does not follow a language change later
 * in the run. InterfaceTexts adds an enum-keyed table whose static constructor checks that every
 * enum value has text, and GetInterfaceText reads from it. The UNITY_DEBUG symbol defined here
 * applies to this source file only.
 */
#define UNITY_DEBUG

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every member is static, so the class is reached only through its fields, properties and nested
/// classes. Its static field initializers run in the order they appear when the type is
/// initialized, and each ternary reads Portugues at that moment. With no static constructor, the
/// runtime may run them at any point up to the first static field access, so the language used is
/// whatever the system reports then. If any initializer throws, such as a duplicate key in
/// MISSIONS_DESCRIPTIONS, the whole class fails to initialize and every later access to it throws.
/// </summary>
public class Strings
{
    //Generated messages
    public static readonly string MESSAGE_RESTORE_PURCHASES = Portugues ? "RESTAURANDO..." : "RESTORING...";
    /// <summary>
    /// The embedded \n characters are the only line breaks the text gets, so each language's string
    /// carries its own. The Portuguese and English versions break at different words and can have a
    /// different number of lines, so a layout sized for one language may need checking against the
    /// other.
    /// </summary>
    public static readonly string MISSION_ALREADY_DONE = Portugues ? "VOCÊ JÁ\nCOMPLETOU ESTA MISSÃO" : "YOU HAVE ALREADY\nCOMPLETED THIS MISSION";
    /// <summary>
    /// Ends with a trailing space so that a value appended after it reads as separate words. For
    /// example, HARDCORE_UNLOCK_PAY + 100 gives "PAY 100" rather than "PAY100".
    /// </summary>
    public static readonly string HARDCORE_UNLOCK_PAY = Portugues ? "PAGUE " : "PAY ";
    /// <summary>
    /// Like HARDCORE_UNLOCK_PAY, the trailing space keeps an appended number apart. Appending
    /// 500000 gives "SCORE 500000" in English or "PONTUE 500000" in Portuguese, with no digit
    /// grouping unless the caller formats the number first.
    /// </summary>
    public static readonly string HARDCORE_UNLOCK_SCORE = Portugues ? "PONTUE " : "SCORE ";
    /// <summary>
    /// Trailing space for an appended level number. For example, MISSION_LEVEL + 3 reads "LEVEL 3".
    /// </summary>
    public static readonly string MISSION_LEVEL = Portugues ? "NÍVEL " : "LEVEL ";
    /// <summary>
    /// Trailing space after the colon, so a count appended to it reads "REMAINING: 5".
    /// </summary>
    public static readonly string STORE_REMAINING = Portugues ? "RESTANTES: " : "REMAINING: ";
    /// <summary>
    /// Both branches hold the same text, so this value is identical in either language. The same
    /// holds for PACK, LOGIN and LOGOUT below.
    /// </summary>
    public static readonly string STORE_MAX = Portugues ? "MAX" : "MAX";
    public static readonly string MAX_LEVEL = Portugues ? "NÍVEL MÁXIMO" : "MAX LEVEL";
    public static readonly string PACK = Portugues ? "PACK" : "PACK";
    public static readonly string NOTIFICATION_POPUP = Portugues ? "VOCÊ DESEJA RECEBER\nNOTIFICAÇÕES LOCAIS?" : "DO YOU WANT TO RECEIVE\nLOCAL NOTIFICATIONS?";
    public static readonly string ASK_REVIEW_TEXT = Portugues ? "GOSTOU DO JOGO?\nFAÇA UMA RESENHA\nE NOS AJUDE! =D" : "DO YOU LIKE THIS GAME?\nPLEASE, RATE US!\n=D";
    /// <summary>
    /// The two variants end differently. English ends with "A " and Portuguese with a line break,
    /// so anything appended follows an article only in English. For example, appending "CANNON"
    /// gives "DO YOU WANT TO BUY\nA CANNON" in English.
    /// </summary>
    public static readonly string DO_YOU_WANT_TO_BUY = Portugues ? "DESEJA COMPRAR\n" : "DO YOU WANT TO BUY\nA ";
    public static readonly string QUITE_USEFUL = Portugues ? "PODERIA LHE SER ÚTIL." : "IT COULD COME IN HANDY.";
    /// <summary>
    /// The reward amount is the integer literal 1000, concatenated into the text. Unformatted
    /// int-to-string conversion applies no digit grouping, so it shows as "1000". The same literal
    /// appears in InterfaceTexts for MainMenu_FBIncentivize, and the two must be changed together
    /// to keep the messages consistent.
    /// </summary>
    public static readonly string FACEBOOK_LOGIN_PRIZE_MSG = Portugues ? "VOCÊ RECEBEU " + 1000 + " MOEDAS\nPOR LOGAR NO FACEBOOK" : "YOU RECEIVED " + 1000 + " COINS\nFOR LOGGING ON TO FACEBOOK";
    public static readonly string POS_TUTORIAL_COMPRA_DOUBLE_COINS = Portugues ? "PACOTE COMPRADO! MOEDAS\nDUPLAS SÃO AUTOMATICAMENTE\nUSADAS NO COMEÇO DA PARTIDA." : "YOU BOUGHT A DOUBLE COINS PACK!\nIT WILL BE AUTOMATICALLY USED\nWHEN YOU START ANOTHER MATCH.";
    public static readonly string LOGIN = Portugues ? "LOGIN" : "LOGIN";
    public static readonly string LOGOUT = Portugues ? "LOGOUT" : "LOGOUT";
    public static readonly string ZOMBIE_FRENZY = Portugues ? "FRENESI DE ZUMBIS" : "ZOMBIE FRENZY";
    public static readonly string GOLDEN_ZOMBIE = Portugues ? "ZUMBIS DOURADOS" : "GOLDEN ZOMBIE";
    public static readonly string SUPER_HUMAN = Portugues ? "SUPER HUMANOS" : "SUPER HUMAN";
    public static readonly string UNLOCKED_ARMORED_GUY_MSG = Portugues ? "PARABÉNS! VOCÊ ACABA\nDE DESBLOQUEAR A INEFÁVEL\nARMADURA DE JETPACK!  =D" : "CONGRATULATIONS! YOU'VE\nJUST UNLOCKED THE INEFFABLE\nJETPACK BATTLE SUIT!  =D";

    /// <summary>
    /// Each element picks its language with the same Portugues value, so the array always holds 12
    /// strings in one language and its length does not depend on the language. New lines must go in
    /// as one ternary per element. Adding a string to only one language would change which text
    /// sits at each index for the other language.
    /// </summary>
    public static readonly string[] SHOP_GUY_SPEECHES = new string[]{
		Portugues ? "AMIGO,\nAQUI!" : "OVER\nHERE!", Portugues ? "HEY,\nVOCÊ!" : "HEY,\nYOU!", Portugues ? "AJUDA,\nSOU BR!!" : "HELP\nME!", Portugues ? "ME\nAJUDE!" : "HEY,\nLISTEN!", Portugues ? "OH,\nCÉUS!" : "HERE,\nFRIEND!", Portugues ? "PUXA\nVIDA..." : "COUGH,\nCOUGH!",
		Portugues ? "SIM\nSENHOR!" : "YES\nSIR!", Portugues ? "ATCHIM!\nFOI MAL." : "ACHOO!\nSORRY.", Portugues ? "AI MEU\nRIM!" : "OH IT\nBURNS!", Portugues ? "JETRIDE\nJOYPACK." : "JETRIDE\nJOYPACK.", Portugues ? "VIVA\nBAURU!" : "HAIL\nBAURU!", Portugues ? "OLÁ,\nMESTRE." : "HELLO,\nMASTER."};

    /// <summary>
    /// Twelve entries of the same kind as SHOP_GUY_SPEECHES, most split over three lines by \n.
    /// Index positions pair the Portuguese and English lines one-for-one, so inserting or removing
    /// an element shifts the text at every later index in both languages.
    /// </summary>
    public static readonly string[] ARMORED_GUY_SPEECHES = new string[]{
		Portugues ? "EU AMO\nAS GUERRAS\nESTELARES!" : "I LOVE\nWAR IN\nTHE STARS", Portugues ? "ESSE TRAJE\nME DEIXA\nSINISTRO!" : "I LOOK\nSO COOL IN\nTHIS SUIT!", Portugues ? "EU LEVO 10\nHORAS PRA\nTIRAR ISSO!" : "IT TAKES ME\n10H TO TAKE\nTHIS OFF.", Portugues ? "COMO QUE O\nCOMBUSTÍVEL\nNÃO ACABA?" : "HOW COME\nI NEVER RUN\nOUT OF GAS?", Portugues ? "JETPACK?\nGANHEI DE\nNATAL!" : "MY JETPACK?\nCHRISTMAS\nGIFT!!", Portugues ? "GAROTAS...\nZUMBI FETT\nCHEGOU!" : "LADIES...\nZOMBIE FETT\nHAS ARRIVED!",
		Portugues ? "EU VIREI\nASTRONAUTA!" : "ONE GIANT\nLEAP FOR\nMANKIND!", Portugues ? "MINHA\nNAMORADA É\nUM ZUMBI!" : "MY WIFE\nIS A ZOMBIE,\nSO WHAT?", Portugues ? "NÃO ZOMBIE\nDA MINHA\nCARA!" : "ZOMBIES\nEAT PLANTS,\nYOU KNOW.", Portugues ? "PASSAREI\nZUMBINDO\nPELOS CÉUS!" : "MY FRIEND\nROB LOVES\nTHESE GUYS!", Portugues ? "TENHO UM\nZUMBIDO\nNA CABEÇA!" : "IN YOUR\nHEAD! IN\nYOUR HEAD!", Portugues ? "AO INFINITO...\nE ALÉM!" : "TO INFINITY...\nAND BEYOND!"};

    /// <summary>
    /// Four entries, indices 0 to 3, in the same one-ternary-per-element form. Any index of 4 or
    /// more is outside the array.
    /// </summary>
    public static readonly string[] ARMORED_GUY_UNCLOTHING_SPEECHES = new string[]{
		Portugues ? "NÃO! MINHA\nARMADURA\nMOH LEGAL!" : "NO! GIVE ME\nBACK MY\nBADASS SUIT!", Portugues ? "HEY! ASSIM\nME SINTO\nPELADÃO!" : "HEY! I AM\nFEELING\nNAKED, MAN!", Portugues ? "HEY, NÃO\nME TOQUE\nASSIM!" : "HEY, DON'T\nTOUCH ME\nLIKE THAT!", Portugues ? "NÃÃÃÃOOO!!\nMINHA PELE!\nAHHHHHH!!!" : "NOOOOO!!!\nMY SKIIIN!!\nARGH!!"};

    /// <summary>
    /// Holds 18 entries built from eight distinct messages repeated in the same order. The entries
    /// at i and i + 8 are equal for every i from 0 to 9, and the last two repeat the first two.
    /// Unlike most strings here, these use mixed case and no line breaks.
    /// </summary>
    public static readonly string[] PUSH_NOTIFICATIONS_ALERT = new string[]{
		Portugues ? "Por favor, volte! Ajude a humanidade a sobreviver!" : "Please, come back! Help mankind survive!", Portugues ? "Você precisa derrotar todos os zumbis! Volte, meu amigo!" : "You need to defeat all zombies. Come back, friend!", Portugues ? "Os zumbis estão nos alcançando no céu! Socorro!" : "The zombies are reaching the sky! Help!", Portugues ? "Ainda há muitas coisas bloqueadas! Será que você consegue desbloqueá-las?" : "You still have plenty of things to unlock! Can you handle it?", Portugues ? "Você já completou todas as missões? E as conquistas?" : "Have you completed all missions yet? What about the achievements?", Portugues ? "Está na hora de quebrar seus próprios recordes!" : "It is time to reach a new highscore!", Portugues ? "Você já conseguiu destravar o modo hardcore?" : "Have you already unlocked hardcore mode?", Portugues ? "Você já superou a pontuação de algum dos seus amigos hoje?" : "Have you already beaten the score of any of your friends today?", Portugues ? "Por favor, volte! Ajude a humanidade a sobreviver!" : "Please, come back! Help mankind survive!", Portugues ? "Você precisa derrotar todos os zumbis! Volte, meu amigo!" : "You need to defeat all zombies. Come back, friend!", Portugues ? "Os zumbis estão nos alcançando no céu! Socorro!" : "The zombies are reaching the sky! Help!", Portugues ? "Ainda há muitas coisas bloqueadas! Será que você consegue desbloqueá-las?" : "You still have plenty of things to unlock! Can you handle it?", Portugues ? "Você já completou todas as missões? E as conquistas?" : "Have you completed all missions yet? What about the achievements?", Portugues ? "Está na hora de quebrar seus próprios recordes!" : "It is time to reach a new highscore!", Portugues ? "Você já conseguiu destravar o modo hardcore?" : "Have you already unlocked hardcore mode?", Portugues ? "Você já superou a pontuação de algum dos seus amigos hoje?" : "Have you already beaten the score of any of your friends today?", Portugues ? "Por favor, volte! Ajude a humanidade a sobreviver!" : "Please, come back! Help mankind survive!", Portugues ? "Você precisa derrotar todos os zumbis! Volte, meu amigo!" : "You need to defeat all zombies. Come back, friend!"};

    /// <summary>
    /// Holds 18 entries, and index positions carry meaning. Indices 0 and 17 are string.Empty in
    /// both languages, and indices 1 to 16 each name an item with "50% OFF". Some items appear at
    /// two positions: lucky charm at 1 and 14, dynamites at 2 and 16, double coins at 3 and 13, and
    /// second chance at 4 and 15. Inserting an entry shifts every later index.
    /// </summary>
    public static readonly string[] PROMOTION_DESCRIPTION = new string[]{
		string.Empty, Portugues ? "AMULETO DA SORTE 50% OFF" : "LUCKY CHARM 50% OFF", Portugues ? "DINAMITES 50% OFF" : "DYNAMITES 50% OFF", Portugues ? "MOEDAS DUPLAS 50% OFF" : "DOUBLE COINS 50% OFF", Portugues ? "SEGUNDA CHANCE 50% OFF" : "SECOND CHANCE 50% OFF", Portugues ? "CORAÇÃO EXTRA 50% OFF" : "EXTRA HEART 50% OFF",
		Portugues ? "MODO SOBREVIVÊNCIA 50% OFF" : "SURVIVAL MODE 50% OFF", Portugues ? "MOEDAS PRECIOSAS 50% OFF" : "PRECIOUS COINS 50% OFF", Portugues ? "FRENESI DE ZUMBIS 50% OFF" : "ZOMBIE FRENZY 50% OFF", Portugues ? "SUPER HUMANOS 50% OFF" : "POWER HUMAN 50% OFF", Portugues ? "ZUMBIS DOURADOS 50% OFF" : "GOLDEN ZOMBIE 50% OFF", Portugues ? "ESPADA 50% OFF" : "SWORD 50% OFF",
		Portugues ? "CANHÃO 50% OFF" : "CANNON 50% OFF", Portugues ? "MOEDAS DUPLAS 50% OFF" : "DOUBLE COINS 50% OFF", Portugues ? "AMULETO DA SORTE 50% OFF" : "LUCKY CHARM 50% OFF", Portugues ? "SEGUNDA CHANCE 50% OFF" : "SECOND CHANCE 50% OFF", Portugues ? "DINAMITES 50% OFF" : "DYNAMITES 50% OFF", string.Empty};

    /// <summary>
    /// Twenty rank titles at indices 0 to 19, in one ternary per element so both languages have the
    /// same length. An index of 20 or more is out of range. The last few entries have the same text
    /// in both branches.
    /// </summary>
    public static readonly string[] PLAYER_LEVEL = new string[]{
		Portugues ? "NOVATO" : "NEWBIE", Portugues ? "INICIANTE" : "BEGINNER", Portugues ? "RECRUTA" : "ROOKIE", Portugues ? "JÚNIOR" : "JUNIOR", Portugues ? "AMADOR" : "AMATEUR", Portugues ? "DEDICADO" : "DEDICATED",
		Portugues ? "EXPERIENTE" : "EXPERIENCED", Portugues ? "SENIOR" : "SENIOR", Portugues ? "SUPERIOR" : "SUPERIOR", Portugues ? "ELITE" : "ELITE", Portugues ? "MESTRE" : "MASTER", Portugues ? "ÁS" : "ACE", Portugues ? "CAMPEÃO" : "CHAMPION", Portugues ? "ALMIRANTE" : "ADMIRAL",
		Portugues ? "MAJOR" : "MAJOR", Portugues ? "GENERAL" : "GENERAL", Portugues ? "MATADOR DE ZUMBI" : "ZOMBIE SLAYER", Portugues ? "DEUS" : "GOD", Portugues ? "PROGRAMADOR" : "PROGRAMMER", Portugues ? "SAM RIVERS" : "SAM RIVERS"};


    /// <summary>
    /// The "#,#" custom format inserts the current culture's group separator. Under a culture that
    /// groups with commas, a POINTS_TO_HARDCORE of 500000 becomes "500,000". Under a culture using
    /// periods it becomes "500.000". A value of 0 formats to an empty string with this pattern.
    /// InterfaceTexts' HardcoreMode_Score500k concatenates the same value without a format, so the
    /// two texts can show the number differently.
    /// </summary>
    public static readonly string MESSAGE_UNLOCKED_HARDCORE = Portugues ? "VOCÊ PONTUOU MAIS QUE\n" + Constantes.StorePrices.POINTS_TO_HARDCORE.ToString("#,#") + "! MODO\nHARDCORE DESTRAVADO!" : "YOU SCORED MORE THAN\n" + Constantes.StorePrices.POINTS_TO_HARDCORE.ToString("#,#") + "! HARDCORE\nMODE UNLOCKED!";
    public static readonly string MESSAGE_AFTER_SHARE = Portugues ? "SUCESSO!\nSEU SCORE FOI\nPUBLICADO EM SEU MURAL." : "SUCCESS!\nYOUR SCORE HAS BEEN\nPOSTED ON YOUR WALL.";
    public static readonly string MESSAGE_RESET_TUTORIAL = Portugues ? "TUTORIAL RESETADO" : "TUTORIAL RESET";
    public static readonly string MESSAGE_WANT_RESET_TUTORIAL = Portugues ? "DESEJA MESMO\nRESETAR O TUTORIAL?" : "DO YOU WANT TO\nRESET THE TUTORIAL?";
    /// <summary>
    /// The Portuguese text is split over two lines, while the English text fits on one.
    /// </summary>
    public static readonly string MESSAGE_LOGOUT_SUCCESSFULL = Portugues ? "LOGOUT FEITO\nCOM SUCESSO" : "LOGOUT SUCCESSFULL";
    /// <summary>
    /// Starts and ends with a line break, so when shown as-is the message has an empty line above
    /// and below it. MESSAGE_CANT_LOGOUT and MESSAGE_CANT_LOGIN follow the same pattern.
    /// </summary>
    public static readonly string MESSAGE_INVITE_ERROR = Portugues ? "\nERRO NO CONVITE\n" : "\nINVITE ERROR\n";
    public static readonly string MESSAGE_CANT_LOGOUT = Portugues ? "\nERRO NO LOGOUT\n" : "\nLOGOUT ERROR\n";
    public static readonly string MESSAGE_CANT_LOGIN = Portugues ? "\nERRO NO LOGIN\n" : "\nLOGIN ERROR\n";
    /// <summary>
    /// Three lines in each language, broken at different words.
    /// </summary>
    public static readonly string MESSAGE_CANT_GET_SCORES = Portugues ? "ERRO AO CARREGAR\nA LISTA DE\nPONTOS." : "ERROR WHEN TRYING\nTO LOAD THE SCORE\nLIST.";
    public static readonly string MESSAGE_USER_OFFLINE = Portugues ? "VOCÊ PRECISA ESTAR\nONLINE PARA COMPLETAR\nESTA OPERAÇÃO" : "YOU HAVE TO BE\nONLINE TO COMPLETE\nTHIS OPERATION";
    /// <summary>
    /// Of the three log-on prompts, only the submit and share versions, here and two lines below,
    /// have the same three-line shape. MESSAGE_LOG_ON is shorter.
    /// </summary>
    public static readonly string MESSAGE_LOG_ON_SUBMIT = Portugues ? "VOCÊ DESEJAR LOGAR\nNO FACEBOOK PARA\nPUBLICAR SUA PONTUAÇÃO?" : "DO YOU WANT TO\nLOG ON TO FACEBOOK\nTO SUBMIT YOUR SCORE?";
    public static readonly string MESSAGE_LOG_ON = Portugues ? "VOCÊ DESEJA LOGAR\nNO FACEBOOK?" : "DO YOU WANT TO\nLOG ON TO FACEBOOK?";
    public static readonly string MESSAGE_LOG_ON_SHARE = Portugues ? "VOCÊ DESEJAR LOGAR\nNO FACEBOOK PARA\nCOMPARTILHAR SUA PONTUAÇÃO?" : "DO YOU WANT TO\nLOG ON TO FACEBOOK\nTO SHARE YOUR SCORE?";


    /// <summary>
    /// Ten slots, each holding the same word for the chosen language. Any index from 0 to 9 yields
    /// identical text, and an index of 10 or more is out of range.
    /// </summary>
    public static readonly string[] SCORE_NAMES = new string[]{
		Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER", Portugues ? "JOGADOR" : "PLAYER"};

    /// <summary>
    /// Nine entries at indices 0 to 8. The final entry has the same text in both languages.
    /// </summary>
    public static readonly string[] TEXT_FEEDBACK = new string[]{
		Portugues ? "BOM" : "GOOD", Portugues ? "DEMAIS" : "AWESOME", Portugues ? "BRILHANTE" : "EXCELLENT", Portugues ? "EXCELENTE" : "FLAWLESS", Portugues ? "PERFEITO" : "PERFECT", Portugues ? "DOMINANDO" : "OWNING", Portugues ? "INSANO" : "BADASS", Portugues ? "OH MEU DEUS" : "OH MY GOD", Portugues ? "NOOB" : "NOOB"};

    /// <summary>
    /// Built with a collection initializer, which calls Add for each pair. A repeated
    /// Enums.Missions key therefore throws during type initialization and leaves Strings unusable.
    /// It maps 51 missions. Nothing in this class checks that every Enums.Missions value appears,
    /// so an indexer lookup for an unlisted mission throws KeyNotFoundException. The numbers in the
    /// text are literals, grouped with periods in Portuguese and commas in English. They are not
    /// tied to any mission target value, so changing a target means editing its text here by hand.
    /// </summary>
    public static readonly Dictionary<Enums.Missions, string> MISSIONS_DESCRIPTIONS = new Dictionary<Enums.Missions, string>() {
        {Enums.Missions.Score1000Points, Portugues ? "FAÇA 1.000 PONTOS" : "SCORE 1,000 POINTS"},
        {Enums.Missions.Get20Coins, Portugues ? "COLETE 20 MOEDAS" : "GET 20 COINS"},
        {Enums.Missions.Get1Box, Portugues ? "COLETE 1 CAIXA MISTERIOSA" : "GET 1 MYSTERY BOX"},
        {Enums.Missions.Kill50Zombies, Portugues ? "ELIMINE 50 ZUMBIS" : "KILL 50 ZOMBIES"},
        {Enums.Missions.LoginFacebook, Portugues ? "VISITE A TELA DO MODO SANGUE NO ZÓIO" : "VISIT THE HARDCORE MODE SCREEN"},
        {Enums.Missions.Buy1Dynamite, Portugues ? "COMPRE 1 DINAMITE" : "BUY 1 DYNAMITE"},
        {Enums.Missions.Let50Humans, Portugues ? "SALVE 50 HUMANOS" : "SAVE 50 HUMANS"},
        {Enums.Missions.Kill5Missiles, Portugues ? "DESTRUA 5 MÍSSEIS" : "DESTROY 5 MISSILES"},
        {Enums.Missions.Buy1Double, Portugues ? "COMPRE 1 MOEDAS DUPLAS" : "BUY 1 DOUBLE COINS"},
        {Enums.Missions.Use3Dynamite, Portugues ? "USE 3 DINAMITES" : "USE 3 DYNAMITES"},
        {Enums.Missions.Score50000Points, Portugues ? "FAÇA 50.000 PONTOS" : "SCORE 50,000 POINTS"},
        {Enums.Missions.Buy1Weapon, Portugues ? "APRIMORE A ESPADA" : "UPGRADE THE SWORD"},
        {Enums.Missions.Kill3Dolls, Portugues ? "ELIMINE 3 BONECOS ZUMBIS" : "KILL 3 ZOMBIE DOLLS"},
        {Enums.Missions.Kill5Bitten, Portugues ? "ELIMINE 5 HUMANOS INFECTADOS" : "KILL 5 BITTEN HUMANS"},
        {Enums.Missions.Buy1Lucky, Portugues ? "COMPRE 1 AMULETO DA SORTE" : "BUY 1 LUCKY CHARM"},
        {Enums.Missions.Get150Coins, Portugues ? "COLETE 150 MOEDAS" : "GET 150 COINS"},
        {Enums.Missions.Get3Boxes, Portugues ? "COLETE 3 CAIXAS" : "GET 3 BOXES"},
        {Enums.Missions.Buy1Second, Portugues ? "COMPRE 1 SEGUNDA CHANCE" : "BUY 1 SECOND CHANCE"},
        {Enums.Missions.Kill100Zombies, Portugues ? "ELIMINE 100 ZUMBIS" : "KILL 100 ZOMBIES"},
        {Enums.Missions.Kill10UsingMissile, Portugues ? "ELIMINE 10 ZUMBIS USANDO MÍSSEIS" : "KILL 10 ZOMBIES USING MISSILES"},
        {Enums.Missions.Buy5Dynamites, Portugues ? "COMPRE 5 DINAMITES" : "BUY 5 DYNAMITES"},
        {Enums.Missions.Use3Lucky, Portugues ? "USE 3 AMULETOS DA SORTE" : "USE 3 LUCKY CHARMS"},
        {Enums.Missions.Score100000Points, Portugues ? "FAÇA 100.000 PONTOS" : "SCORE 100,000 POINTS"},
        {Enums.Missions.Buy3Double, Portugues ? "COMPRE 3 MOEDAS DUPLAS" : "BUY 3 DOUBLE COINS"},
        {Enums.Missions.Use10Dynamites, Portugues ? "USE 10 DINAMITES" : "USE 10 DYNAMITES"},
        {Enums.Missions.Kill100UsingSword, Portugues ? "ELIMINE 100 ZUMBIS USANDO A ESPADA" : "KILL 100 ZOMBIES USING THE SWORD"},
        {Enums.Missions.Buy3Lucky, Portugues ? "COMPRE 3 AMULETOS DA SORTE" : "BUY 3 LUCKY CHARMS"},
        {Enums.Missions.Get2000Coins, Portugues ? "COLETE 2.000 MOEDAS" : "GET 2,000 COINS"},
        {Enums.Missions.Get5Boxes, Portugues ? "COLETE 5 CAIXAS MISTERIOSAS" : "GET 5 MYSTERY BOXES"},
        {Enums.Missions.Buy3Second, Portugues ? "COMPRE 3 SEGUNDAS CHANCES" : "BUY 3 SECOND CHANCES"},
        {Enums.Missions.Kill50Zigzag, Portugues ? "ELIMINE 50 ZUMBIS ZIGZAG" : "KILL 50 ZIGZAG ZOMBIES"},
        {Enums.Missions.Let100Humans, Portugues ? "SALVE 100 HUMANOS" : "SAVE 100 HUMANS"},
        {Enums.Missions.Buy10Dynamites, Portugues ? "COMPRE 10 DINAMITES" : "BUY 10 DYNAMITES"},
        {Enums.Missions.Kill20Missiles, Portugues ? "DESTRUA 20 MÍSSEIS" : "DESTROY 20 MISSILES"},
        {Enums.Missions.Kill40UsingCannon, Portugues ? "ELIMINE 40 ZUMBIS USANDO O CANHÃO" : "KILL 40 ZOMBIES USING THE CANNON"},
        {Enums.Missions.Score200000points, Portugues ? "FAÇA 200.000 PONTOS" : "SCORE 200,000 POINTS"},
        {Enums.Missions.Kill10Dolls, Portugues ? "ELIMINE 10 BONECOS ZUMBIS" : "KILL 10 ZOMBIE DOLLS"},
        {Enums.Missions.Kill20Bitten, Portugues ? "ELIMINE 20 HUMANOS INFECTADOS" : "KILL 20 BITTEN HUMANS"},
        {Enums.Missions.Get500Coins, Portugues ? "COLETE 500 MOEDAS" : "GET 500 COINS"},
        {Enums.Missions.Get7Boxes, Portugues ? "COLETE 7 CAIXAS MISTERIOSAS" : "GET 7 MYSTERY BOXES"},
        {Enums.Missions.Kill100Zigzag, Portugues ? "ELIMINE 100 ZUMBIS ZIGZAG" : "KILL 100 ZIGZAG ZOMBIES"},
        {Enums.Missions.Kill30UsingMissile, Portugues ? "ELIMINE 30 ZUMBIS USANDO MÍSSEIS" : "KILL 30 ZOMBIES USING MISSILES"},
        {Enums.Missions.Use3Double, Portugues ? "USE 3 MOEDAS DUPLAS" : "USE 3 DOUBLE COINS"},
        {Enums.Missions.Score500000Points, Portugues ? "FAÇA 500.000 PONTOS" : "SCORE 500,000 POINTS"},
        {Enums.Missions.Get3000Coins, Portugues ? "COLETE 3.000 MOEDAS" : "GET 3,000 COINS"},
        {Enums.Missions.Kill200UsingSword, Portugues ? "ELIMINE 200 ZUMBIS USANDO A ESPADA" : "KILL 200 ZOMBIES USING THE SWORD"},
        {Enums.Missions.Kill20Dolls, Portugues ? "ELIMINE 20 BONECOS ZUMBIS" : "KILL 20 ZOMBIE DOLLS"},
        {Enums.Missions.Kill200Zigzag, Portugues ? "ELIMINE 200 ZUMBIS ZIGZAG" : "KILL 200 ZIGZAG ZOMBIES"},
        {Enums.Missions.Kill500Zombies, Portugues ? "ELIMINE 500 ZUMBIS" : "KILL 500 ZOMBIES"},
        {Enums.Missions.Kill100UsingCannon, Portugues ? "ELIMINE 100 ZUMBIS USANDO O CANHÃO" : "KILL 100 ZOMBIES USING THE CANNON"},
        {Enums.Missions.Score1000000Points, Portugues ? "FAÇA 1.000.000 PONTOS" : "SCORE 1,000,000 POINTS"}
        };

    /// <summary>
    /// Reads Application.systemLanguage on every call, with no caching. A call therefore reports
    /// the language the system gives at that moment, which may differ from the language the static
    /// fields captured earlier.
    /// </summary>
    private static SystemLanguage Language
    {
        get { return Application.systemLanguage; }
    }

    /// <summary>
    /// True only for SystemLanguage.Portuguese, and every other value, including Unknown, selects
    /// English. The fields above use it even though it is declared after them. That is fine because
    /// a property, unlike a field, has no initialization order. Calling it later can disagree with
    /// text already built if the system language changed since that text was initialized.
    /// </summary>
    public static bool Portugues
    {
        get { return (Language == SystemLanguage.Portuguese); }
    }

    /// <summary>
    /// A nested class is a separate type with its own static initialization. Its fields are
    /// evaluated when that nested class is first used, not when Strings is, and Portugues is read
    /// again at that time. INTERSTITIAL is the same in every language, while the two messages are
    /// localized.
    /// </summary>
    public class ChartboostStrings
    {
        public static readonly string INTERSTITIAL = "OnLoading";
        public static readonly string MESSAGE_LOADING_MORE_APPS = Portugues ? "CARREGANDO..." : "LOADING...";
        public static readonly string MESSAGE_FAIL_TO_LOAD_MORE_APPS = Portugues ? "FALHA AO CARREGAR\nMAIS JOGOS. TENTE\nMAIS TARDE" : "FAILED TO LOAD MORE\nGAMES. PLEASE TRY AGAIN\nLATER.";

    }

    /// <summary>
    /// Text for a score post, mostly localized. NAME, LINK and LINK_IMAGE are the same in every
    /// language, and LINK is string.Empty.
    /// </summary>
    public class FacebookStrings
    {
        public static readonly string MESSAGE = Portugues ? "Tente ultrapassar a minha pontuação!" : "Try to beat my score!";
        public static readonly string LINK = string.Empty;
        public static readonly string NAME = "Zombie Slayer - The Jetpack Escape";
        public static readonly string LINK_IMAGE = "http://www.gamestudio.example/Games/ZombieSlayer/IconZombie.png";
        /// <summary>
        /// CAPTION ends with a space and CAPTION2 begins with a period, so a score placed between
        /// them reads naturally. For example, CAPTION + 1234 + CAPTION2 gives "My score was 1234.
        /// Try to beat that!".
        /// </summary>
        public static readonly string CAPTION = Portugues ? "Minha pontuação foi " : "My score was ";
        public static readonly string CAPTION2 = Portugues ? ". Você consegue ultrapassá-la?" : ". Try to beat that!";
    }

    /// <summary>
    /// Each array here has six entries. Indices 0 to 4 describe successive upgrades, and index 5
    /// holds the text for the fully upgraded state. An index of 6 or more is out of range. The
    /// durations and score thresholds in the text are literals, not read from any setting, so
    /// changing a tier's value means editing its string here.
    /// </summary>
    public class DescriptionItemUpgrade
    {
        //Coin value
        public static readonly string[] DESC_COIN_VALUE = new string[]{
            Portugues ? "ATIVA UMA CHANCE DE DUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR 30.000 EM UMA PARTIDA" : "ACTIVATES A CHANCE OF DOUBLING THE\nVALUE OF DROPPED COINS AFTER YOU\nSCORE 30.000 POINTS IN A MATCH",
            Portugues ? "ATIVA UMA CHANCE DE TRIPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR 75.000 EM UMA PARTIDA" : "ACTIVATES A CHANCE OF TRIPLICATING\nTHE VALUE OF DROPPED COINS AFTER\nYOU SCORE 75.000 POINTS IN A MATCH",
            Portugues ? "ATIVA UMA CHANCE DE QUADRUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR 200.000 EM UMA PARTIDA" : "ACTIVATES A CHANCE OF QUADRUPLICATING\nTHE VALUE OF DROPPED COINS AFTER YOU\nSCORE 200.000 POINTS IN A MATCH",
            Portugues ? "AUMENTA A CHANCE DE COLETAR UMA\nMOEDA ESPECIAL\n" : "INCREASES THE CHANCE OF DROPPING A\nSPECIAL COIN\n",
            Portugues ? "AUMENTA AINDA MAIS A CHANCE DE\nCOLETAR UMA MOEDA ESPECIAL\n" : "FURTHER INCREASES THE CHANCE OF\nDROPPING A SPECIAL COIN\n",
            Portugues ? "MOEDAS PRECIOSAS MAXIMIZADO" : "PRECIOUS COINS MAXED OUT"
        };

        //Survival mode
        public static readonly string[] DESC_SURVIVAL_MODE = new string[]{
        Portugues ? "UM CORAÇÃO - 2x PONTOS\n15 SEGUNDOS" : "ONE HEART - 2X POINTS\n15 SECONDS",
        Portugues ? "UM CORAÇÃO - 2x PONTOS\n20 SEGUNDOS" : "ONE HEART - 2X POINTS\n20 SECONDS",
        Portugues ? "UM CORAÇÃO - 2x PONTOS\n25 SEGUNDOS" : "ONE HEART - 2X POINTS\n25 SECONDS",
        Portugues ? "UM CORAÇÃO - 2x PONTOS\n30 SEGUNDOS" : "ONE HEART - 2X POINTS\n30 SECONDS",
        Portugues ? "UM CORAÇÃO - 3x PONTOS\n30 SEGUNDOS" : "ONE HEART - 3X POINTS\n30 SECONDS",
        Portugues ? "UM CORAÇÃO - MAX" : "ONE HEART - MAX"
        };


        //Powers upgrades
        public static readonly string[] DESC_POWER_GOLDEN_CAT = new string[]{
            Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 15\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 20\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 20\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 25\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 30\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 30\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n GOLDEN ZOMBIE POWER TO 35\nSECONDS",
            Portugues ? "ZUMBIS DOURADOS EM SUA\nDURAÇÃO MÁXIMA" : "GOLDEN ZOMBIE POWER ALREADY AT\nITS MAXIMUM DURATION"
        };

        /// <summary>
        /// Index i from 0 to 4 names a duration of 15 + 5·i seconds. For example, index 2 reads 25
        /// seconds, and index 5 is the maximum-duration text. The English strings for 0 to 4 put a
        /// space at the start of their second line.
        /// </summary>
        public static readonly string[] DESC_POWER_SUPER_MOUSE = new string[]{
            Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 15\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 20\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 20\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 25\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 30\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 30\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\n SUPER HUMAN POWER TO 35\nSECONDS",
            Portugues ? "SUPER HUMANOS EM SUA\nDURAÇÃO MÁXIMA" : "SUPER HUMAN POWER ALREADY AT ITS\nMAXIMUM DURATION"
        };

        /// <summary>
        /// Same six-entry layout and 15 + 5·i seconds steps as DESC_POWER_SUPER_MOUSE. For example,
        /// index 4 reads 35 seconds and index 5 reads as already at maximum.
        /// </summary>
        public static readonly string[] DESC_POWER_CAT_FRENZY = new string[]{
            Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 15\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 15\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 20\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 20\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 25\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 25\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 30\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 30\nSECONDS",
            Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA 35\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO 35\nSECONDS",
            Portugues ? "FRENESI DE ZUMBIS EM SUA\nDURAÇÃO MÁXIMA" : "ZOMBIE FRENZY POWER ALREADY AT ITS\nMAXIMUM DURATION"
        };

    }

    /// <summary>
    /// Tutorial hints, each broken into short lines by \n, with the two languages often using
    /// different line counts. MESSAGE_ZIGZAG copies MESSAGE_CAT's value during initialization. It
    /// works only because it is declared after MESSAGE_CAT; static field initializers run in
    /// textual order, and if moved above it would copy null.
    /// </summary>
    public class TutorialMessages
    {
        //Zombies and Humans
        public static readonly string MESSAGE_CAT = Portugues ? "CUIDADO! UM ZUMBI\nATRAVESSOU SUAS\nDEFESAS E DECREMENTOU\nSUA VITALIDADE!" : "WATCH OUT! A ZOMBIE\nPASSED THROUGH\nYOUR DEFENSES AND\nDECREASED YOUR VITALITY!";
        /// <summary>
        /// Five lines in both languages, though the lines break at different words.
        /// </summary>
        public static readonly string MESSAGE_MOUSE = Portugues ? "ATENÇÃO! OS\nHUMANOS SÃO SEUS\nAMIGOS. ACERTÁ-LOS\nDIMINUI SUA\nVITALIDADE." : "BE CAREFUL! THE\nHUMANS ARE YOUR\nFRIENDS. HITTING\nTHEM DECREASES\nYOUR VITALITY.";

        //Missiles
        public static readonly string MESSAGE_MOUSE_MISSILE = Portugues ? "TENHA CUIDADO COM\nEXPLOSÕES DE MÍSSEIS!\nSE HUMANOS ESTIVEREM\nPOR PERTO, ELES\nSERÃO ACERTADOS E\nVOCÊ PERDERÁ VITALIDADE." : "BE CAREFUL WITH\nMISSILES'\nEXPLOSIONS! IF\nHUMANS ARE AROUND\nTHEY WILL BE HIT\nAND YOU WILL LOSE\nVITALITY.";
        /// <summary>
        /// MESSAGE_MOUSE_MISSILE_GUIDED and MESSAGE_MISSILE_GUIDED below are close in wording but
        /// not the same. This one warns about missiles hitting humans, the other about missiles
        /// crossing the screen.
        /// </summary>
        public static readonly string MESSAGE_MOUSE_MISSILE_GUIDED = Portugues ? "SEJA RÁPIDO E NÃO\nDEIXE OS MÍSSEIS\nACERTAREM HUMANOS." : "BE QUICK AND DO\nNOT LET THE\nMISSILES HIT HUMANS.";
        /// <summary>
        /// The Portuguese and English versions both run to six lines here.
        /// </summary>
        public static readonly string MESSAGE_MISSILE = Portugues ? "NÃO DEIXE OS\nMÍSSEIS EXPLOSIVOS\nPASSAREM! ELES\nDECREMENTAM SUA VITALIDADE\nSE VOCÊ NÃO OS\nIMPEDIR." : "DON'T LET THE\nEXPLOSIVE ROCKETS\nPASS! THEY WILL\nDECREASE YOUR VITALITY\nIF YOU DON'T\nSTOP THEM.";
        public static readonly string MESSAGE_MISSILE_GUIDED = Portugues ? "SEJA ÁGIL E NÃO\nDEIXE OS MÍSSEIS\nATRAVESSAREM A TELA." : "BE QUICK AND DO\nNOT LET THE\nMISSILES CROSS\nTHE SCREEN.";

        //Dolls
        public static readonly string MESSAGE_TRAP_CAT = Portugues ? "CUIDADO!\nEXPLODIR BONECOS\nZUMBIS ESPALHA\nGOSMA POR TODA\nA TELA." : "BEWARE!\nEXPLODING ZOMBIE\nDOLLS SPREADS\nGOO ALL OVER\nTHE SCREEN.";

        //Disguised
        public static readonly string MESSAGE_CAT_DISGUISED = Portugues ? "VOCÊ FOI ENGANADO!\nVOCÊ DEIXOU\nUM HUMANO INFECTADO\nPASSAR DEBAIXO\nDO SEU NARIZ!" : "YOU HAVE BEEN\nDECEIVED! YOU'VE\nJUST LET A\nBITTEN HUMAN\nPASS RIGHT UNDER\nYOUR NOSE!";

        //Zigzag
        public static readonly string MESSAGE_ZIGZAG = MESSAGE_CAT;

        //Generic tutorial
        public static readonly string TUTO_CAT_MOUSE = Portugues ? "ACERTE APENAS OS ZUMBIS" : "TAP ONLY THE ZOMBIES";
        /// <summary>
        /// The text asks for a first hit, and TUTO_MISSILE_2 asks for a second one, so the two read
        /// as consecutive steps.
        /// </summary>
        public static readonly string TUTO_MISSILE_1 = Portugues ? "ACERTE O MÍSSIL" : "HIT THE MISSILE";
        public static readonly string TUTO_MISSILE_2 = Portugues ? "ACERTE NOVAMENTE PARA\nEXPLODIR OS ZUMBIS!" : "HIT AGAIN TO BLOW\nTHE ZOMBIES UP!";
        public static readonly string TUTO_MISSILE_GUIDED = Portugues ? "ACERTE O ZUMBI SUICIDA!" : "HIT THE SUICIDAL ZOMBIE!";
        /// <summary>
        /// Text for the case where fake targets are mixed in, telling the player to hit only the
        /// real zombies.
        /// </summary>
        public static readonly string TUTO_TRAP_CAT = Portugues ? "ACERTE APENAS OS\nZUMBIS VERDADEIROS" : "HIT ONLY THE\nTRUE ZOMBIES";
        public static readonly string TUTO_CAT_DISGUISED = Portugues ? "ACERTE O ZUMBI E\nO HUMANO INFECTADO" : "HIT THE ZOMBIE AND\nTHE BITTEN HUMAN";
        public static readonly string TUTO_DYNAMITE = Portugues ? "USE UMA DINAMITE QUANDO\nESTIVER EM PERIGO" : "USE A DYNAMITE\nWHEN YOU ARE IN TROUBLE";
        public static readonly string TUTO_ZIGZAG = Portugues ? "ACERTE O INSANO\nZUMBI ZIGZAG" : "HIT THE CRAZED\nZIGZAG ZOMBIE";
        /// <summary>
        /// The English text splits after "THROUGH" and the Portuguese after "ATRAVÉS", so both
        /// versions are two lines long.
        /// </summary>
        public static readonly string TUTO_SWORD = Portugues ? "DESLIZE SEU DEDO ATRAVÉS\nDOS ZUMBIS PARA USAR A ESPADA" : "SLIDE YOUR FINGER THROUGH\nTHE ZOMBIES TO USE THE SWORD";
        public static readonly string TUTO_CANNON = Portugues ? "USE UM CANHÃO\nPARA AJUDÁ-LO" : "USE A CANNON TO\nHELP YOU";
        public static readonly string TUTO_COIN = Portugues ? "MOEDAS SÃO USADAS PARA\nCOMPRAR ITENS NA LOJA" : "THE COINS ARE USED\nTO PURCHASE ITEMS\nIN THE STORE";
    }

    /// <summary>
    /// Unlike the rest of Strings, these are const and not localized. They are compile-time
    /// constants, so they can be used in switch case labels and attribute arguments, and their
    /// values are copied into every place that uses them at compile time.
    /// </summary>
    public class ItensName
    {
        //Coins
        public const string COINPACK_1 = "ZSCoinPack1";
        public const string COINPACK_2 = "ZSCoinPack2";
        public const string COINPACK_3 = "ZSCoinPack3";
        public const string COINPACK_4 = "ZSCoinPack4";
        /// <summary>
        /// Any comparison against these values uses the exact text, including case. Editing one
        /// changes what it matches everywhere it is used.
        /// </summary>
        public const string HARDCORE_MODE = "JZEHardcoreMode";
        public const string KID_MODE = "JZEKidMode";
    }

    /// <summary>
    /// Mostly yes/no purchase or upgrade prompts, each split over three lines. A few are statements
    /// instead, such as DESCRIPTION_NO_MONEY, DESCRIPTION_ALREADY_USED_SECOND,
    /// DESCRIPTION_MAX_UPGRADE and the two maximum-quantity texts.
    /// </summary>
    public class DescriptionStoreItens
    {
        //Coins
        public static readonly string DESCRIPTION_BETTER_LUCK = Portugues ? "VOCÊ DESEJA\nCOMPRAR AMULETO\nDA SORTE?" : "DO YOU WANT TO\nPURCHASE LUCKY\nCHARM?";
        public static readonly string DESCRIPTION_SLOW_COINS = Portugues ? "VOCÊ DESEJA\nCOMPRAR MOEDAS\nLENTAS?" : "DO YOU WANT TO\nPURCHASE SLOW\nCOINS?";
        public static readonly string DESCRIPTION_HARDCORE_MODE = Portugues ? "VOCÊ DESEJA\nCOMPRAR O MODO\nHARDCORE?" : "DO YOU WANT TO\nPURCHASE\nHARDCORE MODE?";
        public static readonly string DESCRIPTION_EXTRA_HEART = Portugues ? "VOCÊ DESEJA\nCOMPRAR UM\nCORAÇÃO EXTRA?" : "DO YOU WANT TO\nPURCHASE AN\nEXTRA HEART?";
        public static readonly string DESCRIPTION_COINPACK_1 = Portugues ? "VOCÊ DESEJA\nCOMPRAR O PACOTE\nDE MOEDAS 1?" : "DO YOU WANT TO\nPURCHASE COIN\nPACK1?";
        public static readonly string DESCRIPTION_COINPACK_2 = Portugues ? "VOCÊ DESEJA\nCOMPRAR O PACOTE\nDE MOEDAS 2?" : "DO YOU WANT TO\nPURCHASE COIN\nPACK2?";
        public static readonly string DESCRIPTION_COINPACK_3 = Portugues ? "VOCÊ DESEJA\nCOMPRAR O PACOTE\nDE MOEDAS 3?" : "DO YOU WANT TO\nPURCHASE COIN\nPACK3?";
        public static readonly string DESCRIPTION_NO_MONEY = Portugues ? "VOCÊ NÃO TEM\nMOEDAS SUFICIENTES." : "YOU DON'T HAVE\nENOUGH COINS.";
        /// <summary>
        /// DESCRIPTION_SECOND_50 and DESCRIPTION_SECOND_75 hold the same text in each language.
        /// Only DESCRIPTION_SECOND_100 adds an amount.
        /// </summary>
        public static readonly string DESCRIPTION_SECOND_50 = Portugues ? "VOCÊ DESEJA\nCOMPRAR SEGUNDA\nCHANCE?" : "DO YOU WANT TO\nPURCHASE SECOND\nCHANCE?";
        public static readonly string DESCRIPTION_SECOND_75 = Portugues ? "VOCÊ DESEJA\nCOMPRAR SEGUNDA\nCHANCE?" : "DO YOU WANT TO\nPURCHASE SECOND\nCHANCE?";
        /// <summary>
        /// The coin amount here is the literal 1000 in the text, not a value read from a price
        /// setting. Changing the price elsewhere does not update this prompt.
        /// </summary>
        public static readonly string DESCRIPTION_SECOND_100 = Portugues ? "VOCÊ DESEJA\nCOMPRAR SEGUNDA\nCHANCE - 1000 moedas?" : "DO YOU WANT TO\nPURCHASE SECOND\nCHANCE - 1000 COINS?";
        public static readonly string DESCRIPTION_ALREADY_USED_SECOND = Portugues ? "VOCÊ JÁ USOU A\nSEGUNDA CHANCE" : "YOU'VE ALREADY\nUSED THE SECOND\nCHANCE";
        public static readonly string DESCRIPTION_COIN_VALUE = Portugues ? "DESEJA APRIMORAR\nAS MOEDAS PRECIOSAS?" : "DO YOU WANT TO\nUPGRADE THE\nPRECIOUS COINS?";
        public static readonly string DESCRIPTION_SURVIVAL_MODE = Portugues ? "DESEJA APRIMORAR\nO MODO SURVIVAL?" : "DO YOU WANT TO\nUPGRADE SURVIVAL\nMODE?";
        public static readonly string DESCRIPTION_POWER_GOLDEN_CAT = Portugues ? "DESEJA APRIMORAR\nOS ZUMBIS DOURADOS?" : "DO YOU WANT TO\nUPGRADE THE\nGOLDEN ZOMBIE POWER?";
        public static readonly string DESCRIPTION_POWER_SUPER_MOUSE = Portugues ? "DESEJA APRIMORAR\nOS SUPER HUMANOS?" : "DO YOU WANT TO\nUPGRADE THE\nSUPER HUMAN POWER?";
        public static readonly string DESCRIPTION_POWER_CAT_FRENZY = Portugues ? "DESEJA APRIMORAR\nO FRENESI DE\nZUMBIS?" : "DO YOU WANT TO\nUPGRADE THE\nZOMBIE FRENZY POWER?";
        public static readonly string DESCRIPTION_DOUBLE_COIN = Portugues ? "DESEJA COMPRAR\nMOEDAS DUPLAS?" : "DO YOU WANT TO\nPURCHASE\nDOUBLE COIN?";
        public static readonly string DESCRIPTION_SECOND_CHANCE = Portugues ? "DESEJA COMPRAR\nSEGUNDA CHANCE?" : "DO YOU WANT TO\nPURCHASE\nSECOND CHANCE?";
        public static readonly string DESCRIPTION_ATOMIC = Portugues ? "DESEJA COMPRAR\nUMA DINAMITE?" : "DO YOU WANT TO\nPURCHASE\nA DYNAMITE?";
        public static readonly string DESCRIPTION_SWORD = Portugues ? "DESEJA APRIMORAR\nA ESPADA?" : "DO YOU WANT TO\nUPGRADE THE\nSWORD?";
        public static readonly string DESCRIPTION_BOMB = Portugues ? "DESEJA COMPRAR\nUMA BOMBA?" : "DO YOU WANT TO\nPURCHASE\nA BOMB?";
        public static readonly string DESCRIPTION_CANNON = Portugues ? "DESEJA COMPRAR\nUM CANHÃO?" : "DO YOU WANT TO\nPURCHASE\nA CANNON?";
        /// <summary>
        /// States a limit without giving the number, so it stays correct whatever the cap is.
        /// DESCRIPTION_10_CANNON below has the same form.
        /// </summary>
        public static readonly string DESCRIPTION_10_ATOMIC = Portugues ? "VOCÊ ALCANÇOU A\nQUANTIDADE MÁXIMA\nDE ATÔMICAS" : "YOU REACHED THE\nMAXIMUM QUANTITY\nOF ATOMICS.";
        public static readonly string DESCRIPTION_MAX_UPGRADE = Portugues ? "VOCÊ ALCANÇOU\nO NÍVEL MÁXIMO\nDE APRIMORAMENTO." : "YOU HAVE REACHED\nTHE MAXIMUM\nUPGRADE LEVEL.";
        /// <summary>
        /// Despite sitting among purchase prompts, this one asks whether to start the game.
        /// </summary>
        public static readonly string DESCRIPTION_HARDCORE_SKILL = Portugues ? "DESEJA COMEÇAR\nO JOGO?" : "DO YOU WANT TO\nSTART THE GAME?";
        public static readonly string DESCRIPTION_10_CANNON = Portugues ? "VOCÊ ALCANÇOU A\nQUANTIDADE MÁXIMA\nDE CANHÕES." : "YOU'VE REACHED THE\nMAXIMUM QUANTITY\nOF CANNONS.";
    }

    /// <summary>
    /// Confirmation texts shown once something has been bought or upgraded. AFTER_COINPACK_2 and
    /// AFTER_COINPACK_3 reuse AFTER_COINPACK_1's string, so one edit changes all three.
    /// </summary>
    public class AfterPurchased
    {
        public static readonly string AFTER_BETTER_LUCK = Portugues ? "AMULETO DA SORTE\nCOMPRADO" : "LUCKY CHARM\nPURCHASED";
        public static readonly string AFTER_SLOW_COINS = Portugues ? "MOEDAS LENTAS\nCOMPRADO" : "SLOW COINS\nPURCHASED";
        public static readonly string AFTER_HARDCORE_MODE = Portugues ? "HARDCORE\nCOMPRADO" : "HARDCORE\nPURCHASED";
        public static readonly string AFTER_EXTRA_HEART = Portugues ? "CORAÇÃO EXTRA\nCOMPRADO" : "EXTRA HEART\nPURCHASED";
        public static readonly string AFTER_COINPACK_1 = Portugues ? "MOEDAS COMPRADAS" : "COINS PURCHASED";
        /// <summary>
        /// Copies AFTER_COINPACK_1's reference at initialization. Static field initializers run in
        /// textual order, so this line and the next must stay below AFTER_COINPACK_1; if moved
        /// above it, they would copy null.
        /// </summary>
        public static readonly string AFTER_COINPACK_2 = AFTER_COINPACK_1;
        public static readonly string AFTER_COINPACK_3 = AFTER_COINPACK_1;
        public static readonly string ALREADY_BOUGHT = Portugues ? "VOCÊ JÁ COMPROU\nESTE ITEM" : "YOU HAVE ALREADY\nPURCHASED THIS\nITEM";
        public static readonly string AFTER_SECOND_CHANCE = Portugues ? "SEGUNDA CHANCE\nCOMPRADO" : "SECOND CHANCE\nPURCHASED";
        /// <summary>
        /// Unlike the other entries, this asks a question rather than confirming a purchase.
        /// </summary>
        public static readonly string AFTER_SECOND_CHANCE_100 = Portugues ? "VOCÊ ESTÁ PREPARADO\nPARA ATIVAR SUA\nSEGUNDA CHANCE?" : "ARE YOU PREPARED\nTO ACTIVATE YOUR\nSECOND CHANCE?";
        public static readonly string AFTER_COIN_VALUE = Portugues ? "MOEDAS PRECIOSAS\nAPRIMORADO" : "PRECIOUS COINS\nUPGRADED";
        public static readonly string AFTER_SURVIVAL_MODE = Portugues ? "MODO SOBREVIVÊNCIA\nCOMPRADO" : "SURVIVAL MODE\nPURCHASED";
        public static readonly string AFTER_POWER_GOLDEN_CAT = Portugues ? "ZUMBIS DOURADOS\nAPRIMORADOS" : "GOLDEN ZOMBIE\nPOWER UPGRADED";
        public static readonly string AFTER_POWER_SUPER_MOUSE = Portugues ? "SUPER HUMANOS\nAPRIMORADO" : "SUPER HUMAN\nPOWER UPGRADED";
        public static readonly string AFTER_POWER_CAT_FRENZY = Portugues ? "FRENESI DE ZUMBIS\nAPRIMORADO" : "ZOMBIE FRENZY\nPOWER UPGRADED";
        public static readonly string AFTER_DOUBLE_COINS = Portugues ? "MOEDAS DUPLAS\nCOMPRADO" : "DOUBLE COINS\nPURCHASED";
        public static readonly string AFTER_ATOMIC = Portugues ? "DINAMITE COMPRADA" : "DYNAMITE PURCHASED";
    }

    /// <summary>
    /// Status and result texts for the store purchase steps: connecting, unable to pay, no
    /// connection, purchasing, failed, cancelled and succeeded. TEXT_SUCCESS and TEXT_FAILED are
    /// short one-word variants.
    /// </summary>
    public class PurchaseEvents
    {
        public static readonly string TEXT_RETRIEVING_PRODUCT_LIST = Portugues ? "CONECTANDO-SE\nÀ LOJA..." : "CONNECTING TO\nTHE SHOP...";
        public static readonly string TEXT_CANNOT_MAKE_PAYMENTS = Portugues ? "USUÁRIO NÃO PODE\nEFETUAR PAGAMENTOS" : "CANNOT MAKE\nPAYMENTS";
        public static readonly string TEXT_NO_SHOP_CONNECTION = Portugues ? "SEM CONEXÃO\nCOM A LOJA" : "NO SHOP\nCONNECTION";
        public static readonly string TEXT_PURCHASING_ITEM = Portugues ? "COMPRANDO ITEM" : "PURCHASING ITEM";
        public static readonly string TEXT_PURCHASE_FAILED = Portugues ? "COMPRA\nFALHOU" : "PURCHASE\nFAILED";
        public static readonly string TEXT_PURCHASE_CANCELLED = Portugues ? "COMPRA\nCANCELADA" : "PURCHASE\nCANCELLED";
        public static readonly string TEXT_PURCHASE_SUCESSFULL = Portugues ? "COMPRA EFETUADA\nCOM SUCESSO" : "PURCHASE\nSUCESSFULL";
        public static readonly string TEXT_SUCCESS = Portugues ? "SUCESSO" : "SUCCESS";
        public static readonly string TEXT_FAILED = Portugues ? "FALHA" : "FAILED";
    }

    /// <summary>
    /// Interface labels are read by enum through GetInterfaceText, because the dictionary behind it
    /// is private. The class has its own static initialization. The field initializer builds the
    /// dictionary first, then the static constructor checks it against the enum, so an incomplete
    /// table is reported when InterfaceTexts is first used rather than when one missing label is
    /// asked for.
    /// </summary>
    public class InterfaceTexts
    {
        #region Interface Strings
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting one in the middle
        /// renumbers every member after it. Each member needs a matching entry in INTERFACE_TEXTS,
        /// with text for both languages, or the static constructor's checks report it.
        /// </summary>
        public enum eTexts
        {
            MainMenu_Missions,
            MainMenu_Shop,
            MainMenu_FBScores,
            MainMenu_FBIncentivize,
            Store_MoreCoins,
            Store_ClickTheItem,

            CoinScore_RestorePurchases,
            Loading_Loading,
            Modal_No,
            Modal_Yes,
            Modal_Cancel,
            Score_FBInvite,
            Missions_NextLevel,
            Missions_Reward,
            Missions_Skip,
            Missions_Completed,
            MissionCompletePopUp_Complete,
            MissionCompletePopUp_SetComplete,
            HighScore_New,
            HighScore_HighScore,
            HighScore_Share,
            HighScore_Skip,
            Tutorial_Continue,
            Tutorial_CannonDescription,
            Tutorial_InfectedDescription,
            Tutorial_NormalZombieDescription,
            Tutorial_Dynamite,
            Tutorial_ExplosiveRocket,
            Tutorial_SuicideZombie,
            Tutorial_Sword,
            Tutorial_ZombieDoll,
            Tutorial_ZigZag,
            Credits_DevLead,
            Credits_DevAndProduction,
            Credits_GameDesign,
            Credits_Production,
            Credits_Art,
            Credits_Sound,
            Credits_Thanks,
            Credits_Music,
            GameOver_LetsBuy,
            GameOver_YourScore,
            GameOver_YourHighScore,
            GameOver_Menu,
            GameOver_PlayAgain,
            HardcoreMode_IAmRich,
            HardcoreMode_IHaveSkills,
            HardcoreMode_Score500k,
            HardcoreMode_Skip,
            HardcoreMode_IAmANoob,
            Pause_Resume,
            Pause_Restart,
            Settings_ResetTutorial,
            Settings_Credits,
            Settings_FBLogoff,
            Ingame_Survival,
            Ingame_DoubleCoinsLeft,
            Ingame_MoreCoinsLeft,
            Ingame_SlowCoinsLeft,
            Ingame_SecondChance,
            TutorialIngame_TouchHeart,
            TutorialIngame_Pandoras,
            CoinStore_Pack1Name,
            CoinStore_Pack1Description,
            CoinStore_Pack2Name,
            CoinStore_Pack2Description,
            CoinStore_Pack3Name,
            CoinStore_Pack3Description,
            CoinStore_Pack4Name,
            CoinStore_Pack4Description,
            HardcoreMode_Pay,
            HardcoreMode_Unlock,
            MainMenu_Play,
            Store_Buy,
            MainMenu_More,
            MainMenu_Apps,
            Hardcore_Score2x,
            Hardcore_NoHeartSpawn,
            Tutorial_TakeHimDown,
            Hardcore_UnlockHardcorePrice,
            GameOver_PlayAgain_Again,
            GameOver_GrabArmorSuit,
            Store_MoreCoins_Coins,
            Store_OfertaLimitada,
            Store_GrabArmor,
            CoinStore_SpecialOfferTitle,
            CoinStore_SpecialOfferDesc,
            GameOver_ActivateArmorSuit,
            GameOver_DeactivateArmorSuit,

            //Don't remove this entry
            CoinScore_HiddenTitle,
        };

        /// <summary>
        /// Uses a collection initializer, so each pair goes through Add. A key listed twice throws
        /// ArgumentException during type initialization, which surfaces as
        /// TypeInitializationException on the first use of InterfaceTexts and on every use after
        /// that. Entry order need not match enum order. For example, Settings_Credits is listed
        /// before Settings_ResetTutorial, the reverse of the enum.
        /// </summary>
        private static readonly Dictionary<eTexts, string> INTERFACE_TEXTS = new Dictionary<eTexts, string>
        {
            {eTexts.MainMenu_Missions, Portugues ? "MISSÕES" : "MISSIONS"},
            {eTexts.MainMenu_Shop, Portugues ? "LOJA" : "SHOP"},
            {eTexts.MainMenu_FBScores, Portugues ? "RANKING" : "RANKING"},
            {eTexts.MainMenu_FBIncentivize, Portugues ? "ENTRE NO FACEBOOK E\nRECEBA " + 1000 + " MOEDAS" : "LOG ON TO FACEBOOK\nTO RECEIVE " + 1000 + " COINS"},
            {eTexts.Store_MoreCoins, Portugues ? "MAIS" : "MORE"},
            {eTexts.Store_ClickTheItem, Portugues ? "TOQUE NO ITEM E\nDEPOIS TOQUE NO\nBOTÃO COMPRAR" : "TOUCH THE ITEM\nAND THEN TOUCH\nTHE BUY BUTTON"},

            {eTexts.CoinScore_RestorePurchases, Portugues ? "RESTAURAR COMPRAS" : "RESTORE PURCHASES"},
            {eTexts.Loading_Loading, Portugues ? "CARREGANDO..." : "LOADING..."},
            {eTexts.Modal_No, Portugues ? "NÃO" : "NO"},
            {eTexts.Modal_Yes, Portugues ? "SIM" : "YES"},
            {eTexts.Modal_Cancel, Portugues ? "CANCELAR" : "CANCEL"},
            {eTexts.Score_FBInvite, Portugues ? "CONVIDE AMIGOS" : "INVITE FRIENDS"},
            {eTexts.Missions_NextLevel, Portugues ? "PRÓXIMO NÍVEL" : "NEXT LEVEL"},
            {eTexts.Missions_Reward, Portugues ? "RECOMPENSA" : "REWARD!!!"},
            {eTexts.Missions_Skip, Portugues ? "*MISSÕES PODEM SER PULADAS NA LOJA" : "*MISSIONS CAN BE SKIPPED IN THE SHOP"},
            {eTexts.Missions_Completed, Portugues ? "PROGRESSO" : "PROGRESS"},
            {eTexts.MissionCompletePopUp_Complete, Portugues ? "MISSÃO COMPLETA" : "MISSION COMPLETE"},
            {eTexts.MissionCompletePopUp_SetComplete, Portugues ? "SÉRIE DE MISSÕES COMPLETA" : "MISSION SET COMPLETE"},

            {eTexts.HighScore_New, Portugues ? "NOVO" : "NEW"},
            {eTexts.HighScore_HighScore, Portugues ? "RECORDE" : "HIGH SCORE"},
            {eTexts.HighScore_Share, Portugues ? "COMPARTILHAR" : "SHARE"},
            {eTexts.HighScore_Skip, Portugues ? "OK" : "OK"},

            {eTexts.Tutorial_Continue, Portugues ? "CONTINUAR" : "CONTINUE"},
            {eTexts.Tutorial_CannonDescription, Portugues ? "ESTÁ TENDO PROBLEMAS\nCOM MUITOS ZUMBIS? UM\nCANHÃO PODERIA AJUDÁ-LO,\nMATANDO VÁRIOS DELES\nAUTOMATICAMENTE!" : "ARE YOU IN TROUBLE? A\nCANNON COULD HELP YOU,\nAUTOMATICALLY KILLING A\nBUNCH OF ZOMBIES FOR YOU!"},
            {eTexts.Tutorial_InfectedDescription, Portugues ? "OH NÃO! ALGUNS HUMANOS\nESTÃO SE TRANSFORMANDO\nEM ZUMBIS! NÃO OS DEIXE\nESCAPAR!" : "OH NO! SOME HUMANS\nARE TURNING INTO ZOMBIES!\nDON'T LET THEM GET AWAY!"},
            {eTexts.Tutorial_NormalZombieDescription, Portugues ? "OS ZUMBIS QUEREM\nIMPEDIR QUE OS HUMANOS\nALCANçCEM UM LUGAR MAIS\nSEGURO. NÃO DEIXE ISTO\nACONTECER! ELIMINE-OS!" : "THE ZOMBIES WANT TO\nPREVENT THE HUMANS FROM\nREACHING A SAFER PLACE.\nDON'T LET THAT HAPPEN!\nTAKE THEM DOWN!"},
            {eTexts.Tutorial_Dynamite, Portugues ? "OS HUMANOS ARRUMARAM\nUMA NOVA ARMA! ELES\nESTÃO USANDO DINAMITES\nPARA DESTRUIR TODOS\nOS INIMIGOS QUANDO\nESTÃO CERCADOS!" : "THE HUMANS GOT A NEW\nWEAPON! THEY ARE USING\nDYNAMITES TO DESTROY\nEVERY ENEMY ON\nSIGHT WHEN THEY ARE\nOVERWHELMED."},
            {eTexts.Tutorial_ExplosiveRocket, Portugues ? "OS ZUMBIS AGORA\nESTÃO LANÇANDO MÍSSEIS\nEXPLOSIVOS! NÃO OS DEIXE\nQUEBRAR SUAS DEFESAS!" : "THE ZOMBIES ARE NOW\nLAUNCHING EXPLOSIVE\nROCKETS! DON'T LET\nTHEM BREAK THROUGH\nYOUR DEFENSES!"},
            {eTexts.Tutorial_SuicideZombie, Portugues ? "ZUMBIS SUICIDAS ESTÃO\nSE AMARRANDO A MÍSSEIS E\nSE LANÇANDO CONTRA OS\nHUMANOS. ELES SÃO MUITO\nRÁPIDOS! ELIMINE-OS!" : "SUICIDAL ZOMBIES ARE\nLAUNCHING THEMSELVES\nAGAINST HUMANS, TIED TO\nMISSILES. THEY ARE VERY\nFAST! STOP THEM!"},
            {eTexts.Tutorial_Sword, Portugues ? "VOCÊ SABIA QUE VOCÊ TEM\nUMA ESPADA? DESLIZE SEU\nDEDO PARA ELIMINAR VÁRIOS\nZUMBIS AO MESMO TEMPO!\nE CUIDADO PARA NÃO\nACERTAR HUMANOS!" : "DID YOU KNOW THAT YOU\nHAVE A SWORD? SLIDE\nYOUR FINGER THROUGH THE\nZOMBIES TO KILL THEM ALL!\nBUT BE CAREFUL BECAUSE\nYOU CAN HIT HUMANS TOO."},
            {eTexts.Tutorial_ZombieDoll, Portugues ? "OS ZUMBIS FANFARRÕES\nESTÃO USANDO BONECOS\nCHEIOS DE GOSMA VERDE\nPARA LHE ENGANAR! SE VOCÊ\nACERTAR UM DELES, ELE\nEXPLODE E ESPALHA GOSMA\nPOR TODA A TELA. TENHA\nATENÇÃO E ACERTE APENAS OS\nZUMBIS VERDADEIROS!" : "THE CUNNING ZOMBIES\nARE SENDING DOLLS FILLED\nWITH GREEN GOO TO\nDECEIVE YOU. IF YOU HIT\nTHEM, THEY EXPLODE AND\nSPREAD GOO ALL OVER\nTHE PLACE. BE SURE\nTO HIT ONLY REAL ZOMBIES!"},
            {eTexts.Tutorial_ZigZag, Portugues ? "O INSANO ZUMBI ZIGZAG\nMUDA DE POSIÇÃO A TODO\nMOMENTO. SEJA ÁGIL E NÃO\nO DEIXE ESCAPAR!" : "THE ZIGZAG ZOMBIE KEEPS\nCHANGING POSITIONS FROM\nTIME TO TIME. BE CAREFUL\nAND DO NOT LET HIM PASS!"},

            {eTexts.Credits_DevLead, Portugues ? "PROGRAMAÇÃO" : "DEVELOPMENT LEAD"},
            {eTexts.Credits_DevAndProduction, Portugues ? "PROGRAMAÇÃO E PRODUÇÃO" : "DEVELOPMENT AND PRODUCTION"},
            {eTexts.Credits_GameDesign, Portugues ? "GAME DESIGN" : "GAME DESIGN"},
            {eTexts.Credits_Production, Portugues ? "PRODUÇÃO" : "PRODUCTION LEAD"},
            {eTexts.Credits_Art, Portugues ? "ARTE" : "ART"},
            {eTexts.Credits_Sound, Portugues ? "PRODUÇÃO SONORA" : "SOUND PRODUCTION"},
            {eTexts.Credits_Thanks, Portugues ? "AGRADECIMENTOS AO JOHN\nDOE, JANE ROE E\nTODA A GALERA DA SAMPLE STUDIO." : "THANKS TO JOHN DOE,\nJANE ROE AND ALL\nFOLKS AT SAMPLE STUDIO."},
            {eTexts.Credits_Music, Portugues ? "MÚSICAS POR PREMIUMBEAT.COM" : "MUSIC BY PREMIUMBEAT.COM"},

            {eTexts.GameOver_LetsBuy, Portugues ? "VAMOS COMPRAR UM PACOTE\nDE MOEDAS DUPLAS! TOQUE\nNESTE BOTÃO PARA IR À LOJA." : "LET'S BUY A DOUBLE COINS\nPACK! TOUCH THIS BUTTON\nTO GO TO THE STORE."},
            {eTexts.GameOver_YourScore, Portugues ? "PONTUAÇÃO" : "YOUR SCORE"},
            {eTexts.GameOver_YourHighScore, Portugues ? "SEU RECORDE" : "YOUR HIGH SCORE"},
            {eTexts.GameOver_Menu, Portugues ? "MENU" : "MENU"},
            {eTexts.GameOver_PlayAgain, Portugues ? "JOGAR" : "PLAY"},

            {eTexts.HardcoreMode_IAmRich, Portugues ? "SOU RICO" : "I AM RICH"},
            {eTexts.HardcoreMode_IHaveSkills, Portugues ? "SOU MUITO BOM" : "I HAVE SKILLS"},
            {eTexts.HardcoreMode_Score500k, Portugues ? "PONTUE " + Constantes.StorePrices.POINTS_TO_HARDCORE : "SCORE " + Constantes.StorePrices.POINTS_TO_HARDCORE},
            {eTexts.HardcoreMode_Skip, Portugues ? "DESISTO" : "SKIP"},
            {eTexts.HardcoreMode_IAmANoob, Portugues ? "SOU NOOB" : "I AM A NOOB"},

            {eTexts.Pause_Resume, Portugues ? "CONTINUAR" : "RESUME"},
            {eTexts.Pause_Restart, Portugues ? "RECOMEÇAR" : "RESTART"},

            {eTexts.Settings_Credits, Portugues ? "CRÉDITOS" : "CREDITS"},
            {eTexts.Settings_ResetTutorial, Portugues ? "RESETAR TUTORIAL" : "RESET TUTORIAL"},
            {eTexts.Settings_FBLogoff, Portugues ? "LOGOFF" : "LOGOFF"},

            {eTexts.Ingame_Survival, Portugues ? "MODO\nSOBREVIVÊNCIA" : "SURVIVAL\nMODE"},
            {eTexts.Ingame_DoubleCoinsLeft, Portugues ? "000 'MOEDAS DUPLAS' RESTANTES" : "000 ITEM DOUBLE COINS LEFT"},
            {eTexts.Ingame_MoreCoinsLeft, Portugues ? "000 'MAIS MOEDAS' RESTANTES" : "000 ITEM MORE COINS LEFT"},
            {eTexts.Ingame_SlowCoinsLeft, Portugues ? "000 'MOEDAS LENTAS' RESTANTES" : "000 ITEM SLOW COINS LEFT"},
            {eTexts.Ingame_SecondChance, Portugues ? "SEGUNDA CHANCE!" : "SECOND CHANCE!"},

            {eTexts.TutorialIngame_TouchHeart, Portugues ? "TOQUE O CORAÇÃO\nPARA RECUPERAR VIDA" : "TOUCH THE HEART\nTO RESTORE LIFE"},
            {eTexts.TutorialIngame_Pandoras, Portugues ? "ACERTE A CAIXA PARA\nATIVAR UM DOS TRÊS\nPODERES MISTERIOSOS" : "HIT THE BOX TO USE\nONE OF THE THREE\nMYSTERIOUS POWERS"},

            {eTexts.CoinStore_Pack1Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1 + " COINS"},
            {eTexts.CoinStore_Pack1Description, Portugues ? "MAIS BARATO QUE UM REFRI E UM\nCACHORRO-QUENTE DA CANTINA!" : "CHEAPER THAN A HOT DOG AND A SOFT\nDRINK AT THE PARK!"},

            {eTexts.CoinStore_Pack2Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2 + " COINS"},
            {eTexts.CoinStore_Pack2Description, Portugues ? "QUANTAS MOEDAS VÊM NESSE PACOTE,\nVEGETA? MAIS DE OITO MIL!!!" : "HOW MANY COINS ARE THERE IN THIS\nPACK, VEGETA? OVER NINE THOUSAND!!"},

            {eTexts.CoinStore_Pack3Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3 + " COINS"},
            {eTexts.CoinStore_Pack3Description, Portugues ? "ESSA PORRADA DE MOEDAS VAI TE\nDEIXAR TÃO PODEROSO QUE A\nZUMBIZADA VAI ATÉ VOLTAR PRA COVA!" : "THE POWER YOU'LL GET WITH ALL THESE\nCOINS WILL MAKE THE ZOMBIES GO\nBACK TO THEIR GRAVES!"},

            {eTexts.CoinStore_Pack4Name, Portugues ? Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4 + " MOEDAS" : Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4 + " COINS"},
            {eTexts.CoinStore_Pack4Description, Portugues ? "FIQUE RICO! DARIA ATÉ PRA\nCONTRATAR ALGUÉM PRA JOGAR POR\nVOCÊ COM TANTAS MOEDAS ASSIM!" : "GET RICH! YOU COULD EVEN HIRE\nSOMEONE TO PLAY FOR YOU WITH THIS\nINSANE QUANTITY OF COINS!"},

            {eTexts.HardcoreMode_Pay, Portugues ? "PAGUE" : "PAY"},
            {eTexts.HardcoreMode_Unlock, Portugues ? "LIBERE" : "UNLOCK"},
            
            {eTexts.MainMenu_Play, Portugues ? "INICIAR O\nAPOCALIPSE" : "START THE\nAPOCALYPSE"},
            {eTexts.Store_Buy, Portugues ? "COMPRAR" : "BUY"},

            {eTexts.MainMenu_More, Portugues ? "MAIS" : "MORE"},
            {eTexts.MainMenu_Apps, Portugues ? "JOGOS" : "GAMES"},

            {eTexts.Hardcore_Score2x, Portugues ? "PONTOS X2" : "SCORE X2"},
            {eTexts.Hardcore_NoHeartSpawn, Portugues ? "RECUPERAÇÃO DE\nVIDA DESATIVADA" : "NO SPAWNING\nOF HEARTS"},
            {eTexts.Tutorial_TakeHimDown, Portugues ? "DETONE O\nZUMBI !!!" : "TAKE HIM\nDOWN !!!"},
            {eTexts.Hardcore_UnlockHardcorePrice, Portugues ? Constantes.StorePrices.PRICE_HARDCORE.ToString() : Constantes.StorePrices.PRICE_HARDCORE.ToString()},

            {eTexts.GameOver_PlayAgain_Again, Portugues ? "NOVAMENTE" : "AGAIN"},
            {eTexts.GameOver_GrabArmorSuit, Portugues ? "GARANTA\nJÁ A SUA\nARMADURA!" : "GRAB YOUR\nARMOR SUIT\nNOW!!!"},
            {eTexts.Store_MoreCoins_Coins, Portugues ? "MOEDAS" : "COINS"},
            {eTexts.Store_OfertaLimitada, Portugues ? "OFERTA\nLIMITADA" : "LIMITED\nOFFER"},
            {eTexts.Store_GrabArmor, Portugues ? "GARANTA JÁ A\nSUA ARMADURA!" : "GRAB YOUR\nARMOR SUIT NOW!"},
            {eTexts.CoinStore_SpecialOfferTitle, Portugues ? "OFERTA ESPECIAL LIMITADA" : "SPECIAL LIMITED OFFER"},
            {eTexts.CoinStore_SpecialOfferDesc, Portugues ? "COMPRE QUALQUER PACOTE DE\nMOEDAS E GANHE A PODEROSA\nARMADURA DE JETPACK!" : "BUY ANY COIN PACK AND UNLOCK\nTHE POWERFUL ARMORED JETPACK\nBATTLE SUIT!"},
            {eTexts.GameOver_ActivateArmorSuit, Portugues ? "ATIVAR\nARMADURA" : "ACTIVATE\nARMOR SUIT"},
            {eTexts.GameOver_DeactivateArmorSuit, Portugues ? "DESATIVAR\nARMADURA" : "DEACTIVATE\nARMOR SUIT"},

            {eTexts.CoinScore_HiddenTitle, Portugues ? "LOJA DE MOEDAS" : "COIN STORE"},
        };

        /// <summary>
        /// Runs once, after the field initializer has built INTERFACE_TEXTS, so the dictionary is
        /// complete when these checks run. Because the class declares a static constructor,
        /// initialization happens exactly at the first access to one of its static members.
        /// </summary>
        static InterfaceTexts()
        {
            // Dictionary keys are unique and can only be eTexts values. Equal counts therefore
            // already mean every member has text: with N members and N − 1 entries, this check
            // reports the gap. The message does not say which member is missing, which the loop
            // below adds.
            Util.AssertTrue(System.Enum.GetValues(typeof(eTexts)).Length == INTERFACE_TEXTS.Count, "Invalid number of entries in the INTERFACE_TEXTS dictionary");

            // Names each missing member in its message, since concatenating an enum value gives
            // its member name, for example "...dictionary: Store_Buy". Every absent key is
            // reported, not just the first.
            foreach (eTexts text in System.Enum.GetValues(typeof(eTexts)))
            {
                Util.AssertTrue(INTERFACE_TEXTS.ContainsKey(text), "Missing InterfaceTexts.eTexts enum key in the INTERFACE_TEXTS dictionary: " + text);
            }
        }

        /// <summary>
        /// After the static constructor's checks, every declared eTexts member has an entry. Only a
        /// value cast from an integer outside the declared range can be absent.
        /// </summary>
        public static string GetInterfaceText(eTexts enumText)
        {
            // For an undeclared value such as (eTexts)1000, the enum converts to its number, so
            // the message ends with "1000".
            Util.AssertTrue(INTERFACE_TEXTS.ContainsKey(enumText), "enumText not found: " + enumText);

            // The dictionary indexer throws KeyNotFoundException for a missing key. If execution
            // passes the assertion with an undeclared value, that exception is what the caller
            // sees.
            return INTERFACE_TEXTS[enumText];
        }

        #endregion
    }

    /// <summary>
    /// Each string starts with a space so that a count placed in front reads as separate words. For
    /// example, 3 + LUCKY_CHARM gives "3 'LUCKY CHARMS' LEFT". The quotes are part of the text.
    /// </summary>
    public class InGameItemsLeft
    {
        public static readonly string LUCKY_CHARM = Portugues ? " 'AMULETOS DA SORTE' RESTANTES" : " 'LUCKY CHARMS' LEFT";
        public static readonly string SLOW_COINS = Portugues ? " 'MOEDAS LENTAS' RESTANTES" : " 'SLOW COINS' LEFT";
        public static readonly string DOUBLE_COINS = Portugues ? " 'MOEDAS DUPLAS' RESTANTES" : " 'DOUBLE COINS' LEFT";
    }

    /// <summary>
    /// Plain static string fields, not localized and not const, so they cannot be used as switch
    /// case labels. Any text comparison against them is case-sensitive, and a changed value no
    /// longer matches the old name until both sides agree.
    /// </summary>
    public class AnimationNames
    {
        public static string EXPLOSION_BIG = "ExplosionBig";
        public static string RESET_BIG = "ResetBig";
        public static string EXPLOSION_ANIM = "ExplosionAnim";
        /// <summary>
        /// Holds the same text as ObjectNames.EXPLOSION_NORMAL. The two are separate fields, so
        /// changing one does not change the other.
        /// </summary>
        public static string EXPLOSION_NORMAL = "ExplosionNormal";
        public static string WARNING_FAR = "Far";
        public static string WARNING_NEAR = "Near";
        public static string SPLASH = "Splash";
        public static string PANDORAS_EXPLOSION = "PandorasExplosion";
        public static string MOUSE_NORMAL = "NormalMouse";
        public static string MOUSE_INVINCIBLE = "SuperMouse";
        public static string MOUSE_ARMORED = "ArmoredMouse";
        public static string MOUSE_ARMORED_SHIELDED = "ShieldedArmoredMouse";
        /// <summary>
        /// ObjectNames also has a member named AARGH, and the same goes for BOOM below, but each
        /// holds a different string. The two are not interchangeable despite the shared member
        /// name.
        /// </summary>
        public static string AARGH = "Aargh";
        public static string RESET = "Reset";
        public static string BOOM = "Boom";
        public static string TEXT_STREAK = "TextStreak";
    }

    /// <summary>
    /// Scene names held as plain strings. A name that no longer matches the scene it refers to
    /// shows up only at run time, not at compile time.
    /// </summary>
    public class SceneNames
    {
        public static string LOGO = "Logo";
        public static string MAIN_MENU = "MainMenu";
        public static string LOADING = "Loading";
        public static string GAME = "Game";
        public static string GAME_OVER = "GameOver";
    }

    /// <summary>
    /// Mostly static string fields, with a block of const members from CAT to GOLDEN_ZIGZAG. Only
    /// those const members can serve as switch case labels. Matching against these names is exact,
    /// including case and spaces.
    /// </summary>
    public class ObjectNames
    {
        public static string SCENE_PROPERTIES = "SceneProperties";
        public static string MAIN_MANAGER = "MainManager";
        public static string VIEW_CONTROLLER_MANAGER = "ViewControllerManager";
        public static string LOCKPICK = "Lockpick";
        public static string COMBO_TEXT = "TextCombo";
        public static string POINTS_TEXT = "TextPoints";
        public static string BACKGROUND_POINTS = "BackgroundPoints";
        public static string PURCHASE_MANAGER = "PurchaseManager";
        public static string GAME_GUI_INTERFACE = "GameGuiInterface";
        public static string COINS_TEXT = "TextCoins";
        /// <summary>
        /// The four full-life names differ only in their trailing digit 1 to 4. LIFE_EMPTY_4
        /// follows the same digit pattern for its single empty slot.
        /// </summary>
        public static string LIFE1 = "LifeFull1";
        public static string LIFE2 = "LifeFull2";
        public static string LIFE3 = "LifeFull3";
        public static string LIFE4 = "LifeFull4";
        public static string LIFE_EMPTY_4 = "LifeEmpty4";
        public static string HEIGHT = "KilometersText";
        public static string MUSIC_PLAYER = "MusicPlayer";
        public static string LIFE = "Life";
        public static string COIN = "Coin";
        public static string COIN_INSTANTIATOR = "CoinInstantiator";
        public static string SMOKE = "Smoke";
        /// <summary>
        /// These two values contain spaces and lowercase letters, and an exact comparison needs
        /// them exactly as written.
        /// </summary>
        public static string SMOKE_ON = "smoke acesa";
        public static string SMOKE_OFF = "smoke apagada";
        public static string FIRE_ANIMATION = "FireAnimated";
        public static string WARNING_SIGNAL = "WarningSignal";
        public static string EXPLOSION = "Explosion";
        public static string EXPLOSION_NORMAL = "ExplosionNormal";
        public static string AARGH = "AarghOnomatopoeia";
        public static string BOOM = "BoomOnomatopoeia";
        /// <summary>
        /// Unity names an object created with Instantiate after its source with "(Clone)" appended.
        /// Each *_CLONE value here equals a base name plus that suffix; for example, MOUSE_CLONE is
        /// MOUSE + "(Clone)". Renaming a source object requires updating both its name and its
        /// clone name.
        /// </summary>
        public static string MOUSE_CLONE = "Mouse(Clone)";
        public static string CAT_CLONE = "Cat(Clone)";
        public static string CAT_DISGUISED_CLONE = "CatDisguised(Clone)";
        public static string MISSILE_GUIDED_CLONE = "MissileGuided(Clone)";
        public static string MISSILE_CLONE = "Missile(Clone)";
        public static string ZIGZAG_CLONE = "ZigZag(Clone)";
        public static string TEXT_MORE_COINS_LEFT = "TextMoreCoinsLeft";
        public static string TEXT_SLOW_COINS_LEFT = "TextSlowCoinsLeft";
        public static string TEXT_DOUBLE_COINS_LEFT = "TextDoubleCoinsLeft";
        public static string TEXT_SECOND_CHANCE = "TextSecondChance";
        public static string BARRIER = "Barrier";
        public static string TEXT_MESSAGE = "TextMessage";
        /// <summary>
        /// Same "(Clone)" pairing as above: this value is TEXT_MESSAGE_TUTORIAL with the suffix
        /// added.
        /// </summary>
        public static string TEXT_MESSAGE_TUTORIAL_CLONE = "TextMessageTutorial(Clone)";
        public static string TEXT_MESSAGE_TUTORIAL = "TextMessageTutorial";
        public static string BACKGROUND_BALLS = "BackgroundBalls";
        public static string POWER_UP = "PowerUp";
        public static string TEXT_DESCRIPTION = "TextDescription";
        public static string TEXT_STORE_PRICE = "TextPrice";
        public static string TEXT_BUY = "TextBuy";
        public static string TEXT_COIN_LYING_DOWN = "CoinLyingDown";
        /// <summary>
        /// Compile-time constants, unlike the surrounding fields. They can be used as switch case
        /// labels, and their values are copied into each place that uses them at compile time. CAT,
        /// MISSILE, MISSILE_GUIDED and MOUSE are also the base names of the matching *_CLONE values
        /// above.
        /// </summary>
        public const string CAT = "Cat";
        public const string CAT_DISGUISED = "CatDisguised";
        public const string CLOUD = "Cloud";
        public const string MISSILE = "Missile";
        public const string MISSILE_GUIDED = "MissileGuided";
        public const string MOUSE = "Mouse";
        public const string TRAP_CAT = "TrapCat";
        public const string CAT_FRENZY = "CatFrenzy";
        public const string ZIGZAG = "ZigZag";
        public const string GOLDEN_ZIGZAG = "GoldenZigZag";
        public static string CAMERA_PLAYER = "MainCamera";
        public static string HARDCORE_CHECKBOX = "HardcoreCheckbox";
        public static string HARDCORE_CHECK = "HardcoreCheck";
        public static string TEXT_MUSIC_ON = "TextMusicOn";
        public static string TEXT_MUSIC_OFF = "TextMusicOff";
        public static string TEXT_SOUND_ON = "TextSoundOn";
        public static string TEXT_SOUND_OFF = "TextSoundOff";
        public static string TEXT_THIS_WEEK = "TextThisWeek";
        public static string TEXT_ALL_TIME = "TextAllTime";
        public static string TEXT_FEEDBACK_COMBO = "TextFeedbackCombo";
        public static string TEXT_SURVIVAL_MODE = "TextSurvivalMode";
        public static string BUTTON_COIN_VALUE = "ButtonCoinValue";
        /// <summary>
        /// The text of this value is spelled differently from the member name, and matches must use
        /// the text as written.
        /// </summary>
        public static string BUTTON_SURVIVAL_MODE = "ButtonSuvivalMode";
        public static string BUTTON_POWER_GOLDEN_CAT = "ButtonPowerGoldenCat";
        public static string BUTTON_POWER_SUPER_MOUSE = "ButtonPowerSuperMouse";
        public static string BUTTON_POWER_CAT_FRENZY = "ButtonPowerCatFrenzy";
        public static string BACKGROUND_ON_FIRE = "BackgroundOnFire";
        public static string LIFE_EMPTY = "LifeEmpty";
        public static string LIFE_SURVIVAL_MODE = "LifeSurvivalMode";
        public static string TEXT_LOGIN_LOGOUT = "TextLoginLogout";
        public static string TEXT_COUNTDOWN = "TextCountdown";
        public static string BACKGROUND_ATOMIC = "BackgroundAtomic";
        public static string BUTTON_FACEBOOK_BIG = "ButtonFacebookBig";
        public static string BUTTON_FACEBOOK_UNPRESSED = "ButtonFacebookUnpressed";
        /// <summary>
        /// The member name and the string differ in wording; code comparing names must use the
        /// string value.
        /// </summary>
        public static string JETPACK_COCA = "JetpackCola";
        public static string JETPACK_LEMON = "JetpackLemon";
        public static string JETPACK_GOLD = "JetpackGold";
        public static string X_MUSIC = "XMusic";
        public static string X_SOUND = "XSound";
        public static string ICON_MUSIC = "IconMusic";
        public static string ICON_SOUND = "IconSound";
        public static string BUTTON_MUSIC = "ButtonMusic";
        public static string BUTTON_SOUND = "ButtonSoundEffects";
        public static string CANNON = "Cannon";
        public static string CANNON_AND_COUNTER = "CannonAndCounter";
        public static string BACKGROUND_BUTTON_CANNON = "BackgroundButtonCannon";
        public static string BACKGROUND_BUTTON_ATOMIC = "BackgroundButtonAtomic";
    }
}
