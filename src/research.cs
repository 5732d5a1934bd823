/*
 * Runs the exploration loop. Each tap on the journal calls researchWasteland, which acts only once
 * the cooldown timer is back at zero. It then changes the shared PlayerData.Player stats, picks
 * one random event and writes it through AddLogEntry into a five-line journal, where each new
 * entry pushes the older ones down. Update counts the cooldown down every frame and shows it, or a
 * prompt, in timer_text. The journal lines are saved to PlayerPrefs on quit, and Start restores
 * four of them and hands a player who is already dead straight to the die component.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;

public class research : MonoBehaviour
{
    /// <summary>
    /// Click sound that researchWasteland and touchButton play through the AudioSource on this
    /// GameObject.
    /// </summary>
    public AudioClip button;
    //Текст
    public Text LatestLogText;
    /// <summary>
    /// Older journal lines, newest first. AddLogEntry copies LatestLogText into LogText1 before it
    /// overwrites it, so the five fields form a queue with LatestLogText at the head and LogText4
    /// at the tail.
    /// </summary>
    public Text LogText1;
    public Text LogText2;
    public Text LogText3;
    public Text LogText4;
    //Табличка таймера
    public GameObject tObj;
    //Текст таймера
    public Text timer_text;
    //Таймер
    private float timer = 0;
    //Заголовок вкладки
    public Text LogTitleText;
    //Показатели уровня опасности локаций
    private int[] danger = { 0, 1, 0, 3, 4, 5, 3 };
    /// <summary>
    /// Both this table and the danger table above are indexed by PlayerData.Player.Location, so Location must
    /// stay within 0–6. Each explored day adds loot[Location] caps and subtracts danger[Location] health: at
    /// Location 4 that is +4 caps and −4 hp.
    /// </summary>
    private int[] loot = { 1, 2, 2, 3, 4, 5, 5 };
    //Мусор
    private string[] m0 = { "День прошёл спокойно, ничего выдающегося не произошло.", "Целый день следил за пристанищем рейдеров, кажется, они меня не заметили.", "Увидел Когтя Смерти, убежал от Когтя Смерти. Весёлый день.", "Исследовал руины небольшого городка, нашёл много крышек.", "Пришлось ночевать в пещере с Радскорпионами... Мало приятного.", "Нашёл упавший винтокрыл, но тел внутри не обнаружил.", "Сегодня меня пытались ограбить, но я вовремя это заприметил.", "Сегодня нашёл маленькую, нетронутую закусочную. Странно... как её всё ещё не разграбили? ", "Быть или не быть, вот в чём вопрос...", "Интересно, что стало с Диснейлендом?", "Гули такие же люди как и мы... Но пластическая операция им бы не помешала.", "Чёрный радкот перебежал мне дорогу. Пришлось свернуть.", "День прошёл спокойно. Я даже никого не убил.", "Нашёл пару крышек, но ничего интересного." };
    /// <summary>
    /// Openers for a supply find; the item name and count are appended after the colon.
    /// </summary>
    private string[] m1 = { "Подчистил небольшой магазинчик, и нашёл: ", "Пришлось убить несколько гулей, чтобы достать это: ", "Было опасно, но я смог стащить: ", "Надеюсь, эти вещи стоили убийства целой банды рейдеров: ", "Заглянул в Супермарт, и нашёл там: ","Обнаружил в рюкзаке мёртвого мародёра: "};
    /// <summary>
    /// Creature names appended after an m2 (kill) or m3 (escape) opener. Opener and creature are
    /// drawn separately, so any opener can pair with any creature.
    /// </summary>
    private string[] e = { "Когтя Смерти", "Радтараканов", "Гулей", "Болотника", "Дутня", "Диких Собак", "Яо-Гая", "Кротокрыса", "Кентавра", "Червей" };
    private string[] m2 = { "Сегодня завалил ", "Извёл ", "Убил ", "Застрелил ", "Расстрелял " };
    private string[] m3 = { "Убежал от ", "Унёс ноги от ", "Еле-еле свалил от ", "Спрятался от ", "Сегодня пришлось убегать от " };
    /// <summary>
    /// Openers for a caps find; the amount is appended after them.
    /// </summary>
    private string[] m4 = { "Облутал труп мародёра. ", "Нашёл убежище супермутантов. Не растерялся и ограбил. ", "Нашёл чей-то тайник, забрал всё себе. ", "Эта перестрелка стоила того. ", "Забрал это с мёртвых рейдеров. " };
    //Мусор Eng
    private string[] m0ENG = { "This day has passed calmly: there was nothing outstanding.", "The whole day i have kept watch over a raider's shelter, however, it seems as if they had not noticed me, while i was there.", "I have seen a deathclaw. I have escaped from the deathclaw. It is a funny day.", "I have explored a town of ruins and have found many bottle caps.", "I had to spend the night in a cave with radscorpions... that was not a big pleasure.", "I have found a fallen vertibird, but there were no bodies.", "Today i was tried to be robbed, but i had noticed it in time.", "Today i have found a small, untouched eatery. This is strange... how was it still not looted? ", "To be, or not to be: that is the question...", "I wonder what happend to Disneyland?", "Ghouls are the same people as we are... but the urgent necessity of plastic surgery feels good.", "A black radcat has run across the road . I have had to turn back.", "The day has passed calmly. I have not even killed anyone.", "I have found bottle caps, but there was nothing out of the common." };
    /// <summary>
    /// Each pool is indexed with its own Length, so the English arrays need not match the Russian
    /// ones in size. One tap draws only from the set for the current language.
    /// </summary>
    private string[] m1ENG = { "I have looted a little shop and have found: ", "I have had to kill a few ghouls to get : ", "It was dangerous, but i have managed to sneak : ", "I hope that those things were worth killing a whole gang of raiders : ", "I was in the Super-Duper Mart and found: ", "I have found in a marauder’s backpack : " };
    private string[] eENG = { "Deathclaw", "Radroachs", "Ghouls", "Mirelurk", "Bloatfly", "Vicious dogs", "Yao guai", "Mole rat", "Centaur", "Worms" };
    private string[] m2ENG = { "Today i have slain ", "I have harassed ", "I have killed ", "I have shot ", "I have shot down " };
    private string[] m3ENG = { "I have escaped from ", "I have run away from ", "I have barely gotten away from ", "I have hidden from ", "Today i have had to run from " };
    private string[] m4ENG = { "I have looted a marauder's body. ", "I have found a shelter of super mutants. I have not hesitated and have robbed. ", "I have found a сache and have taken everything with me. ", "That skirmish was worth it. ", "I have taken it from those dead raiders. " };

     /// <summary>
     /// Initialises Unity Ads in Awake, before any Start runs, on platforms that support ads; on
     /// other platforms it only prints a console message.
     /// </summary>
     void Awake()
         {
         //Проверка поддержки рекламы
         if (Advertisement.isSupported)
         {Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");}
         else {print("Platform is not Supported");};

         }


    /// <summary>
    /// Runs once when the scene loads. If the saved player already has hp 0 or less, die.dieF and
    /// die.restart run at once, so a dead save cannot go on exploring.
    /// </summary>
    void Start()
    {     



         // The newest line always starts as help text in the current language. With a language
         // other than rus or eng it keeps whatever the scene set.
         if (PlayerData.lang == "rus") { LatestLogText.text = "Помощь:\nЖми сюда, чтобы исследовать пустошь. Следи за показателями в верхней части экрана. Вовремя ешь, пей, лечись. Постарайся выжить как можно дольше."; };
         if (PlayerData.lang == "eng") { LatestLogText.text = "Help: \nClick here to explore the wasteland. Follow the indicators at the top of the screen. Eat, drink, and heal. Try to survive as long as possible."; };

         // Restores the four older lines that OnApplicationQuit saved. PlayerPrefs.GetString
         // returns an empty string for a key that was never saved, so a first run shows blank
         // lines.
         LogText1.text = PlayerPrefs.GetString("t1");
         LogText2.text = PlayerPrefs.GetString("t2");
         LogText3.text = PlayerPrefs.GetString("t3");
         LogText4.text = PlayerPrefs.GetString("t4");
    
      //Если игрок мертв - сразу включится смерть при перезагрузке
      
      if (PlayerData.Player.hp <= 0) { GetComponent<die>().dieF(); GetComponent<die>().restart(); }

    }


    void Update()
    {



        // While the cooldown runs, both the local timer and the shared PlayerData.timerRate drop
        // by the frame time. timerRate therefore counts down only while timer is above zero.
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            PlayerData.timerRate -= Time.deltaTime;


            // This runs on every frame in which timerRate lies strictly between 2 and 3.
            // Marks.rateObjTrue and SceneController.closeHero are therefore called repeatedly
            // across that one-second window, not once.
            if (PlayerData.timerRate > 2.0f && PlayerData.timerRate < 3.0f) { GetComponent<Marks>().rateObjTrue(); GetComponent<SceneController>().closeHero(); }



        }

        // Clamping to exactly zero is what lets researchWasteland use timer == 0 as its ready
        // test. The last deltaTime step almost always overshoots below zero, so without this line
        // the exact comparison would rarely hold.
        if (timer < 0) { timer = 0; }

        // Shows the remaining seconds to three decimals, for example 0.4567 as 0.457. The language
        // blocks below may then replace it.
        timer_text.text = Math.Round(timer, 3) + "";

        if (PlayerData.lang == "rus")
        {
            if (timer == 0) { timer_text.text = "Готов"; }
            // This test comes after the Ready test, so any title other than the event log replaces
            // both the countdown and Ready with a prompt.
            if (LogTitleText.text != "Журнал событий") { timer_text.text = "Жми сюда"; }
        };

        // Same rules with English strings. For any other language the bare number stays.
        if (PlayerData.lang == "eng")
        {
            if (timer == 0) { timer_text.text = "Ready"; }
            if (LogTitleText.text != "Event Log") { timer_text.text = "Touch here"; }
        };




    }

    public void AddLogEntry(string t)
    {


        // Shifts every line down one slot before the new one is written, and the old LogText4 text
        // is dropped. Copying from the bottom up matters: each line is moved before it is
        // overwritten.
        LogText4.text = LogText3.text;
        LogText3.text = LogText2.text;
        LogText2.text = LogText1.text;
        LogText1.text = LatestLogText.text;


        // All the following ifs run, and a later match overwrites an earlier one, so the last true
        // condition decides the line. With day 7 and hp 20 the entry is "[День 7]  " plus t plus
        // the low-health sentence. With hp below zero the hp <= 0 test rewrites it as plain dated
        // text. When carried weight exceeds MaxWeight, the line becomes t alone, with no day prefix.
        if (PlayerData.lang == "rus")
        {

            if (PlayerData.Player.hp > 25) { LatestLogText.text = "[День " + PlayerData.Player.day + "]  " + t; }
            if (PlayerData.Player.hp <= 25 && PlayerData.Player.hp != 0) { LatestLogText.text = "[День " + PlayerData.Player.day + "]  " + t + " У меня плохое самочувствие."; }
            if (PlayerData.Player.hp <= 0) { LatestLogText.text = "[День " + PlayerData.Player.day + "]  " + t; }
            if (PlayerData.Player.Weight > PlayerData.Player.MaxWeight) { LatestLogText.text = "" + t; }
        }

        if (PlayerData.lang == "eng")
        {

            // Same ladder with English wording. For any other language both blocks are skipped:
            // the lines still shift, and LatestLogText keeps its old text, now also in LogText1.
            if (PlayerData.Player.hp > 25) { LatestLogText.text = "[Day " + PlayerData.Player.day + "]  " + t; }
            if (PlayerData.Player.hp <= 25 && PlayerData.Player.hp != 0) { LatestLogText.text = "[Day " + PlayerData.Player.day + "]  " + t + " I have a bad feeling."; }
            if (PlayerData.Player.hp <= 0) { LatestLogText.text = "[Day " + PlayerData.Player.day + "]  " + t; }
            if (PlayerData.Player.Weight > PlayerData.Player.MaxWeight) { LatestLogText.text = "" + t; }
        }

    }


    //Метод исследования пустоши

    public void researchWasteland()
    {

        // Called on every tap. Both language blocks apply the same rules. A player already at hp 0
        // or below only gets the final-note block at the end. An overloaded backpack only logs a
        // warning. Stats change only when the cooldown is at zero.
        if (PlayerData.lang == "rus")
        {
            if (PlayerData.Player.hp > 0)
            {
                if (PlayerData.Player.Weight <= PlayerData.Player.MaxWeight)
                {
                    // timer is exactly zero only after Update has clamped it, so a tap during the
                    // cooldown skips the whole day. The fractionEvent roll further down still runs
                    // on such a tap.
                    if (timer == 0)
                    {

                        GetComponent<AudioSource>().clip = button;
                        GetComponent<AudioSource>().Play();
                        //Получить крышки
                        //Если игрок не в городе развлечений
                        if (PlayerData.Player.cups <= 1500)
                        {
                            // Range excludes its upper bound, so r(7, 13) adds 7–12 caps.
                            PlayerData.Player.cups += r(7, 13);

                        }
                        //Если попал в город развлечений, потеря здоровья из-за паразитов
                        if (PlayerData.Player.cups > 1500)
                        {
                            // This test runs after the block above. A tap that pushes caps past
                            // 1500 therefore takes both branches: from 1495, adding 10 gives 1505,
                            // and the player also loses 2 hp and gains another 7–11 caps.
                            PlayerData.Player.hp -= 2;
                            PlayerData.Player.cups += r(7, 12);
                        }
                        //Нетронутая броня
                        PlayerData.Player.hp += PlayerData.myArm.armor;

                        //Крышки
                        PlayerData.Player.cups += r(1, 1 + PlayerData.Player.lvl);
                        // At level 3, the line above adds r(1, 4), so 1–3 caps. Health then
                        // changes by +armor, −0 to 3, −danger[Location], −rad and −lvl/3 with integer
                        // division. Example at Location 4 with armor 1, rad 2 and level 5: +1 −(0..3)
                        // −4 −2 −1 gives a loss of 6–9 hp. Radiation then rises by 0 or 1 unless
                        // armour number 3 is worn. Experience rises by 14+Intellect to 17+Intellect, and hunger
                        // and thirst each drop by 2–4.
                        PlayerData.Player.cups += loot[PlayerData.Player.Location];
                        //Здоровье
                        PlayerData.Player.hp -= r(0, 4);
                        //Урон от зверей
                        PlayerData.Player.hp -= danger[PlayerData.Player.Location];
                        //Урон от радиации
                        PlayerData.Player.hp -= PlayerData.Player.rad;

                        //Урон от опыта

                        PlayerData.Player.hp -= PlayerData.Player.lvl / 3;


                        //Риск получения радиации
                        if (PlayerData.myArm.ArmorIndex != 3) { PlayerData.Player.rad += r(0, 2); }
                        //Опытность
                        PlayerData.Player.exp += r(14 + PlayerData.Player.Intellect, 18 + PlayerData.Player.Intellect);
                        //Сытость
                        PlayerData.Player.hung -= r(2, 4);
                        //Жажда
                        PlayerData.Player.thirst -= r(2, 4);

                        //Реклама
                        PlayerData.Player.AdsWatched++;
                        // The counter grows by one per explored day. With ads enabled, the check
                        // fires on the 36th day since the last reset. The counter resets whether
                        // or not an ad was ready, so an unready ad skips that round. When haveAds
                        // is "No", the counter keeps growing and never resets.
                        if (PlayerData.haveAds != "No") if (PlayerData.Player.AdsWatched > 35)
                            {
                                if (Advertisement.IsReady())
                                {
                                    Advertisement.Show();
                                }
                                print("Реклама");
                                PlayerData.Player.AdsWatched = 0;
                            };


                        //Урон от голода и жажды
                        if (PlayerData.Player.hung <= 0 | PlayerData.Player.thirst <= 0) { PlayerData.Player.hp -= 3; }
                        //Трата патронов

                        if (PlayerData.Player.ammo > 0)
                        {
                            // Runs only while ammo is left. It spends 7–9 rounds and adds r(1,
                            // damage/2) caps: damage 10 gives 1–4. Ammo is then clamped at zero,
                            // so 5 remaining rounds become 0 rather than a negative number.
                            PlayerData.Player.ammo -= r(7, 10);
                            PlayerData.Player.cups += r(1, PlayerData.myGun.damage / 2);
                            if (PlayerData.Player.ammo < 0) { PlayerData.Player.ammo = 0; }
                        }




                        //Уровень
                        if (PlayerData.Player.exp > PlayerData.Player.lvl * 600 && PlayerData.Player.lvl < 38)
                        {
                            // A level-up needs exp above lvl × 600 and lvl below 38, so 38 is the
                            // highest level this path reaches. Going from level 2 needs more than
                            // 1200 exp, about 78 taps at Intellect = 0. Exp restarts at 0 rather than
                            // carrying the excess over, and hp refills to maxhp.
                            PlayerData.Player.lvl++;
                            PlayerData.Player.exp = 0;
                            PlayerData.Player.all++;

                            //При повышении уровня здоровье восстанавливается полностью.
                            PlayerData.Player.hp = PlayerData.Player.maxhp;

                            // The level-up entry goes through AddLogEntry and gets the usual day
                            // prefix. Because hp was just set to maxhp, the low-health suffix
                            // appears only if maxhp is 25 or less.
                            GetComponent<levelUP>().PlayLevelUpSound();
                            GetComponent<messager>().mf("Получен новый уровень");
                            AddLogEntry("Я достиг " + PlayerData.Player.lvl + " уровня! Здоровье восстановлено, я чувствую себя лучше.");

                        }

                        //Поиск текста, звука и т.д.
                        int r0 = r(0, 7);
                        //Мусор
                        if (r0 == 0 | r0 == 1 | r0 == 2 | r0 == 3) { AddLogEntry(m0[r(0, m0.Length)]); }

                        //Еда
                        if (r0 == 4)
                        {
                            // r0 is reused here. Drawing 10–13 means the creature and caps tests
                            // below cannot also match, so exactly one event runs per day. With
                            // r(0, 7), filler text has a 4 in 7 chance, and supplies, creatures
                            // and caps have 1 in 7 each.
                            r0 = r(10, 14);

                            // c and w are 1 or 2. cola and beer are always 1, because Range with
                            // equal bounds returns that bound. All four values are drawn, but only
                            // the one matching r0 is logged and added.
                            int c = r(1, 3);
                            int w = r(1, 3);
                            int cola = r(1, 1);
                            int beer = r(1, 1);

                            // The count shown in the journal and the amount added to the inventory
                            // are the same variable, so the entry always matches the gain.
                            if (r0 == 10) { AddLogEntry(m1[r(0, m1.Length)] + "Консервы: " + c + "."); PlayerData.Player.canned += c; }
                            if (r0 == 11) { AddLogEntry(m1[r(0, m1.Length)] + "Бутылка с водой: " + w + "."); PlayerData.Player.water += w; }
                            if (r0 == 12) { AddLogEntry(m1[r(0, m1.Length)] + "Кола: " + cola + "."); PlayerData.Player.cola += cola; }
                            if (r0 == 13) { AddLogEntry(m1[r(0, m1.Length)] + "Пиво: " + beer + "."); PlayerData.Player.beer += beer; }

                        }

                        //Урон
                        if (r0 == 5)
                        {
                            // r0 is reused again, now 10 or 11, so the caps branch below is
                            // skipped. Kill and escape have an even chance: a kill yields one
                            // mutated meat, an escape yields nothing.
                            r0 = r(10, 12);
                            if (r0 == 10) { AddLogEntry(m2[r(0, m2.Length)] + e[r(0, e.Length)] + ". Получено 1 мутированное мясо."); PlayerData.Player.meat += 1; }
                            if (r0 == 11) { AddLogEntry(m3[r(0, m3.Length)] + e[r(0, e.Length)]); }

                        }
                        //Крышки
                        if (r0 == 6)
                        {
                            // A caps find of 30 to 149 + lvl × 6, so 30–179 at level 5. r0 now
                            // holds at least 30, so no other branch can match afterwards.
                            r0 = r(30, 150+PlayerData.Player.lvl*6);

                            AddLogEntry(m4[r(0, m4.Length)] + "Крышки: " + r0); PlayerData.Player.cups += r0;
                        }

                        //Если игрок умер, напишите последние строчки в журнале
                        if (PlayerData.Player.hp <= 0) { AddLogEntry("Наверное, это последняя заметка в моем журнале..."); LatestLogText.text = ""; LogText1.text = ""; LogText2.text = ""; LogText3.text = ""; LogText4.text = ""; GetComponent<die>().dieF(); }
                        // The day advances after the death check just above. A death is therefore
                        // logged under the day on which it happened. That check writes the
                        // farewell entry, blanks all five lines and calls die.dieF.
                        PlayerData.Player.day += 1;

                        // Shop prices refresh after every explored day.
                        GetComponent<shopRashodniki>().uploadPrice();
                        // Cooldown before the next tap, shorter when hunger, thirst and Agility are
                        // high. With hung 90, thirst 90 and Agility 0: 1.2 − 0.1 − 0.1 = 1.0 s. A
                        // negative result is clamped to zero by Update on the next frame, so the
                        // next tap is allowed at once.
                        timer = 1.2f - PlayerData.Player.hung / 900f - PlayerData.Player.thirst / 900f - PlayerData.Player.Agility / 18f;
                    }

                    // This roll sits outside the cooldown test. Every tap with a backpack that is
                    // not overloaded, including taps during the cooldown, has a 1 in 24 chance of
                    // calling fractionEvent.
                    if (r(0, 24) == 1)
                    { GetComponent<fraction>().fractionEvent(); };

                }
                //Если переполнен слот веса, то исследованя не будет.
                else { AddLogEntry("Слишком тяжело. Рюкзак переполнен."); }
            }
            //Запись последнего сообщения перед смертью
            if (PlayerData.Player.hp <= 0) { AddLogEntry("Наверное, это последняя заметка в моем журнале..."); LatestLogText.text = ""; LogText1.text = ""; LogText2.text = ""; LogText3.text = ""; LogText4.text = ""; GetComponent<die>().dieF(); }

        }

        // English copy of the block above, with the same numbers and order. A change to the rules
        // has to be made in both blocks. With any other language value a tap does nothing.
        if (PlayerData.lang == "eng")
        {
            if (PlayerData.Player.hp > 0)
            {
                if (PlayerData.Player.Weight <= PlayerData.Player.MaxWeight)
                {
                    if (timer == 0)
                    {

                        GetComponent<AudioSource>().clip = button;
                        GetComponent<AudioSource>().Play();
                        //Получить крышки
                        //Если игрок не в городе развлечений
                        if (PlayerData.Player.cups <= 1500)
                        {
                            PlayerData.Player.cups += r(7, 13);

                        }
                        //Если попал в город развлечений, потеря здоровья из-за паразитов
                        if (PlayerData.Player.cups > 1500)
                        {
                            PlayerData.Player.hp -= 2;
                            PlayerData.Player.cups += r(7, 12);
                        }
                        //Нетронутая броня
                        PlayerData.Player.hp += PlayerData.myArm.armor;

                        //Крышки
                        PlayerData.Player.cups += r(1, 1 + PlayerData.Player.lvl);
                        PlayerData.Player.cups += loot[PlayerData.Player.Location];
                        //Здоровье
                        PlayerData.Player.hp -= r(0, 4);
                        //Урон от зверей
                        PlayerData.Player.hp -= danger[PlayerData.Player.Location];
                        //Урон от радиации
                        PlayerData.Player.hp -= PlayerData.Player.rad;

                        //Урон от опыта

                        PlayerData.Player.hp -= PlayerData.Player.lvl / 3;


                        //Риск получения радиации
                        if (PlayerData.myArm.ArmorIndex != 3) { PlayerData.Player.rad += r(0, 2); }
                        //Опытность
                        PlayerData.Player.exp += r(14 + PlayerData.Player.Intellect, 18 + PlayerData.Player.Intellect);
                        //Сытость
                        PlayerData.Player.hung -= r(2, 4);
                        //Жажда
                        PlayerData.Player.thirst -= r(2, 4);

                        //Реклама
                        PlayerData.Player.AdsWatched++;
                        // Same ad rule as the Russian block, except that nothing is printed when
                        // it fires.
                        if (PlayerData.haveAds != "No") if (PlayerData.Player.AdsWatched > 35)
                            {
                                if (Advertisement.IsReady())
                                {
                                    Advertisement.Show();
                                }

                                PlayerData.Player.AdsWatched = 0;
                            };


                        //Урон от голода и жажды
                        if (PlayerData.Player.hung <= 0 | PlayerData.Player.thirst <= 0) { PlayerData.Player.hp -= 3; }
                        //Трата патронов

                        if (PlayerData.Player.ammo > 0)
                        {
                            PlayerData.Player.ammo -= r(7, 10);
                            PlayerData.Player.cups += r(1, PlayerData.myGun.damage / 2);
                            if (PlayerData.Player.ammo < 0) { PlayerData.Player.ammo = 0; }
                        }




                        //Уровень
                        if (PlayerData.Player.exp > PlayerData.Player.lvl * 600 && PlayerData.Player.lvl < 38)
                        {
                            PlayerData.Player.lvl++;
                            PlayerData.Player.exp = 0;
                            PlayerData.Player.all++;

                            //При повышении уровня здоровье восстанавливается полностью.
                            PlayerData.Player.hp = PlayerData.Player.maxhp;

                            GetComponent<levelUP>().PlayLevelUpSound();
                            GetComponent<messager>().mf("A new level has been obtained!");
                            AddLogEntry("I reached the " + PlayerData.Player.lvl + " level! Health is restored, I feel better.");

                        }

                        //Поиск текста, звука и т.д.
                        int r0 = r(0, 7);
                        //Мусор
                        if (r0 == 0 | r0 == 1 | r0 == 2 | r0 == 3) { AddLogEntry(m0ENG[r(0, m0ENG.Length)]); }

                        //Еда
                        if (r0 == 4)
                        {
                            r0 = r(10, 14);

                            int c = r(1, 3);
                            int w = r(1, 3);
                            int cola = r(1, 1);
                            int beer = r(1, 1);

                            if (r0 == 10) { AddLogEntry(m1ENG[r(0, m1ENG.Length)] + "Canned: " + c + "."); PlayerData.Player.canned += c; }
                            if (r0 == 11) { AddLogEntry(m1ENG[r(0, m1ENG.Length)] + "Water bottle: " + w + "."); PlayerData.Player.water += w; }
                            if (r0 == 12) { AddLogEntry(m1ENG[r(0, m1ENG.Length)] + "Cola: " + cola + "."); PlayerData.Player.cola += cola; }
                            if (r0 == 13) { AddLogEntry(m1ENG[r(0, m1ENG.Length)] + "Beer: " + beer + "."); PlayerData.Player.beer += beer; }

                        }

                        //Урон
                        if (r0 == 5)
                        {
                            r0 = r(10, 12);
                            if (r0 == 10) { AddLogEntry(m2ENG[r(0, m2ENG.Length)] + eENG[r(0, eENG.Length)] + ". Received 1 mutated meat."); PlayerData.Player.meat += 1; }
                            if (r0 == 11) { AddLogEntry(m3ENG[r(0, m3ENG.Length)] + eENG[r(0, eENG.Length)]); }

                        }
                        //Крышки
                        if (r0 == 6)
                        {
                            r0 = r(30, 150 + PlayerData.Player.lvl * 6);

                            AddLogEntry(m4ENG[r(0, m4ENG.Length)] + "Caps: " + r0); PlayerData.Player.cups += r0;
                        }

                        //Если игрок умер, напишите последние строчки в журнале
                        if (PlayerData.Player.hp <= 0) { AddLogEntry("probably this is the last note in my journal..."); LatestLogText.text = ""; LogText1.text = ""; LogText2.text = ""; LogText3.text = ""; LogText4.text = ""; GetComponent<die>().dieF(); }
                        PlayerData.Player.day += 1;

                        GetComponent<shopRashodniki>().uploadPrice();
                        timer = 1.2f - PlayerData.Player.hung / 900f - PlayerData.Player.thirst / 900f - PlayerData.Player.Agility / 18f;
                    }

                    if (r(0, 24) == 1)
                    { GetComponent<fraction>().fractionEvent(); };

                }
                //Если переполнен слот веса, то исследованя не будет.
                else { AddLogEntry("Too heavy. The backpack is full."); }
            }
            //Запись последнего сообщения перед смертью
            if (PlayerData.Player.hp <= 0) { AddLogEntry("probably this is the last note in my journal..."); LatestLogText.text = ""; LogText1.text = ""; LogText2.text = ""; LogText3.text = ""; LogText4.text = ""; GetComponent<die>().dieF(); }

        }
    }
            /// <summary>
            /// Wrapper over Unity's integer Random.Range, whose result lies in a to b−1. r(0,
            /// array.Length) therefore always gives a valid index for a non-empty array, and equal
            /// bounds return a.
            /// </summary>
            int r(int a, int b) { return UnityEngine.Random.Range(a, b); }

        /// <summary>
        /// Plays the click sound and has no game effect. It uses the same AudioSource as
        /// researchWasteland, so a new click restarts one that is still playing.
        /// </summary>
        public void touchButton()
        {
                GetComponent<AudioSource>().clip = button;
                GetComponent<AudioSource>().Play();
        }



    /// <summary>
    /// Deactivating and then reactivating tObj within one call makes its components run OnDisable
    /// and OnEnable again, which restarts anything they begin on enable.
    /// </summary>
    void timerF() { tObj.SetActive(false); tObj.SetActive(true); }



    void OnApplicationQuit()
    {
        // Saves all five journal lines on quit. Start restores only t1 to t4 and shows help text
        // as the newest line, so t0 is written here but not read back in this class.
        PlayerPrefs.SetString("t0", LatestLogText.text);
        PlayerPrefs.SetString("t1", LogText1.text);
        PlayerPrefs.SetString("t2", LogText2.text);
        PlayerPrefs.SetString("t3", LogText3.text);
        PlayerPrefs.SetString("t4", LogText4.text);
    }
}
