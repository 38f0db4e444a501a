/*
 * Draws the account window in Unity's immediate-mode GUI, in two variants that share the same
 * fields on mainObject and the same flags on this class. Each call draws one state, chosen by
 * push_create_account and push_change_password_account: the registration form while the first is
 * false, the password-change form while the second is false, and otherwise a waiting message.
 * Pressing a form's button checks the entered values, writes any error to mainObject.gl_MSG, and
 * on success sets the matching flag and starts a coroutine on mainObject to send the request. Both
 * variants end with a clear-form button and a tooltip that appears only after a delay counted by
 * timer1 and timer2.
 */
using UnityEngine;

public partial class _3D : MonoBehaviour
{

    //---- Модуль 'Регистрация'
    // [25.05.16] Модуль 'Регистрация'
    public virtual void SetWindow_create_account(int myId)
    {
        // These are cleared on every call while this window is drawn, so camera mouse control and
        // the main menu stay off as long as the window stays open.
        mouseCamera = false;
        is_window_Main_menu = false;

        // GUI.skin is global IMGUI state that other windows can change, so it is set again on each
        // call before anything is drawn.
        GUI.skin = guiSkin;

        myStyle.richText = true;


        // заголовок
        GUI.Box(new Rect(0, 0, 350, 350), "", mainObject.myStyle_window_350x350);
        // The second argument of GUIContent is tooltip text, which IMGUI copies into GUI.tooltip
        // on hover; the tooltip block at the end of the method reads it. Closing clears
        // is_window_create_account and resets _time1 and _time2 to zero.
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent("", "закрыть"), mainObject.myStyle_clouse))
        {
            is_window_create_account = false;
            _time1 = 0;
            _time2 = 0;
        }
        // Линия подчеркивания
        GUI.Box(new Rect(10, 70, 330, 3), mainObject.line_1024x8, GUIStyle.none);


        // push_create_account picks the state: while it is false the registration form is drawn;
        // once a valid registration is sent it turns true, and later calls fall through to the
        // password-change form.
        if (!push_create_account)
        {
            GUI.Label(new Rect(10, 85, 300, 50), "<size=14><color=black>Регистрируясь,    Вы получаете возможность\nсохранять  свои проекты и пользоваться  ими\nв дальнейшем, совершая покупки на сайтах\nи в салонах продавцов!</color></size>", myStyle);


            // Линия подчеркивания
            GUI.Box(new Rect(10, 170, 330, 3), mainObject.line_1024x8, GUIStyle.none);



            GUI.Label(new Rect(20, 180, 120, 20), "<size=17><color=black>Мой аккаунт</color></size>", myStyle);


            GUI.Label(new Rect(45, 210, 50, 30), "<size=12><color=black>Логин</color></size>", myStyle);

            // The stored login is passed through _pp.checkString_allPlace2 with a character list
            // and a pattern before it is shown, so the field always displays the processed value.
            // TextField limits input to 50 characters, and its return value becomes the new login
            // on the same call.
            mainObject.login_account = GUI.TextField(new Rect(100, 205, 220, 28), _pp.checkString_allPlace2(mainObject.login_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);


            GUI.Label(new Rect(45, 240, 60, 30), "<size=12><color=black>Пароль</color></size>", myStyle);


            // is_password_show lives on mainObject, so the choice between plain and masked input
            // is shared by both forms and both variants.
            if (mainObject.is_password_show)
            {
                // A click only flips the flag; the visible field below is still drawn on this
                // call, and the masked form appears on the next call.
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"), myStyle))
                {
                    mainObject.is_password_show = false;
                }

                // по умолчанию
                mainObject.password_account = GUI.TextField(new Rect(100, 235, 220, 28), _pp.checkString_allPlace2(mainObject.password_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);
            }
            else
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle))
                {
                    mainObject.is_password_show = true;
                }
                // The masked string is rebuilt on each call, so it always holds exactly one '*'
                // for each character of the real password, whatever was typed into it last time.
                mainObject.password_account_scored = "";
                for (var i = 0; i < mainObject.password_account.Length; i++)
                {
                    mainObject.password_account_scored += "*";
                }




                // The field shows only stars, so the real password is rebuilt from them. Example:
                // with "abc" the field holds "***"; typing x gives "***x", length 4 > 3, so 'x' is
                // appended.
                mainObject.password_account_scored = GUI.TextField(new Rect(100, 235, 220, 28), mainObject.password_account_scored, 50, myStyle_rich);

                // After fromStars merges the new text, the result is filtered the same way as the
                // login. When the masked text keeps its length, for example when one selected star
                // is overtyped, neither branch runs and password_account stays as it was.
                if (mainObject.password_account_scored.Length > 0 && mainObject.password_account_scored.Length > mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);

                    mainObject.password_account = _pp.checkString_allPlace2(mainObject.password_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
                }
                else
                    if (mainObject.password_account_scored.Length >= 0 && mainObject.password_account_scored.Length < mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
                }
            }


            GUI.Label(new Rect(45, 270, 60, 30), "<size=12><color=black>email</color></size>", myStyle);
            // The email field uses the same processing as the login, with '@' added to both the
            // character list and the pattern.
            mainObject.email_account = GUI.TextField(new Rect(100, 265, 220, 28), _pp.checkString_allPlace2(mainObject.email_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890@", "a-zA-Z0-9@._-"), 50, myStyle_rich);

            // The button's result is true only on the call that handles the click, so the
            // validation below runs once per press.
            if (GUI.Button(new Rect(196, 310, 150, 30), new GUIContent("Регистрация", "Создать аккаунт."), mainObject.myStyle_button_big_158x32_blue))
            {
                // All three fields must be non-empty. If any is empty, only "Заполните форму." is
                // written to gl_MSG and nothing is sent.
                if (mainObject.login_account != "" && mainObject.password_account != "" && mainObject.email_account != "")
                {
                    // valid_login_account is set to true here without any further test, so only
                    // the password and email checks can block the request.
                    valid_login_account = true;

                    // необходимо верифицировать значения login_account и password_account
                    valid_password_account = false;
                    // A password must have at least 3 characters: "ab" fails and "abc" passes.
                    if (mainObject.password_account.Length >= 3) valid_password_account = true;

                    valid_email_account = false;
                    // The length test comes first and && short-circuits, so a 3-character value
                    // such as "a@b" fails before _pp.checkString_IS is called for "." or "@".
                    if (mainObject.email_account.Length >= 4 && _pp.checkString_IS(mainObject.email_account, ".") && _pp.checkString_IS(mainObject.email_account, "@")) valid_email_account = true;

                    // Only one message is shown. When both the password and the email are bad, the
                    // password message wins; when both pass, gl_MSG is cleared.
                    if (!valid_password_account) mainObject.gl_MSG = "Слишком короткий пароль." + "\n" + "Не менее 3-х символов. ";
                    else
                        if (!valid_email_account) mainObject.gl_MSG = "Ошибочный email." + "\n";
                    else
                        mainObject.gl_MSG = "";

                    if (valid_login_account && valid_password_account && valid_email_account)
                    {
                        // The flag is set before the coroutine starts, so the registration form is
                        // gone from the next call on and the same press cannot send a second
                        // request.
                        push_create_account = true;
                        // отправить на сервер (логин) и получить ответ
                        StartCoroutine(mainObject.create_account(mainObject.login_account, mainObject.password_account, mainObject.email_account));
                    }
                }
                else
                {
                    mainObject.gl_MSG = "Заполните форму.";
                }
            }
        }
        else
        
        if (!push_change_password_account)
        {
            // Модуль изменения пароля

            GUI.Label(new Rect(10, 85, 300, 50), "<size=14><color=black>Для изменения пароля заполните форму,\nи нажмите 'Отправить'.\nНа указанный e-mail придет письмо\nс дальнейшими инструкциями.</color></size>", myStyle);

            // Линия подчеркивания
            GUI.Box(new Rect(10, 170, 330, 3), mainObject.line_1024x8, GUIStyle.none);

            GUI.Label(new Rect(20, 180, 120, 20), "<size=17><color=black>Изменить пароль</color></size>", myStyle);




            GUI.Label(new Rect(45, 230, 60, 30), "<size=12><color=black>Новый\nпароль</color></size>", myStyle);

            // The password-change form repeats the registration form's reveal/mask logic and
            // writes to the same mainObject.password_account.
            if (mainObject.is_password_show)
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"), myStyle))
                {
                    mainObject.is_password_show = false; 
                }

                // по умолчанию
                mainObject.password_account = GUI.TextField(new Rect(100, 235, 220, 28), _pp.checkString_allPlace2(mainObject.password_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9"), 50, myStyle_rich);
            }
            else
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle))
                {
                    mainObject.is_password_show = true;
                }
                mainObject.password_account_scored = "";
                for (var i = 0; i < mainObject.password_account.Length; i++)
                {
                    mainObject.password_account_scored += "*";
                }

                // The masked field here uses the same rectangle and the same 50-character limit as
                // in the registration form, so the merge below follows the same length rules.
                mainObject.password_account_scored = GUI.TextField(new Rect(100, 235, 220, 28), mainObject.password_account_scored, 50, myStyle_rich);

                if (mainObject.password_account_scored.Length > 0 && mainObject.password_account_scored.Length > mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);

                    mainObject.password_account = _pp.checkString_allPlace2(mainObject.password_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890", "a-zA-Z0-9");
                }
                else
                    if (mainObject.password_account_scored.Length >= 0 && mainObject.password_account_scored.Length < mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
                }
            }


            GUI.Label(new Rect(45, 265, 60, 30), "<size=12><color=black>email</color></size>", myStyle);
            // This email field sits at the same position and uses the same processing as the one
            // in the registration form, and it edits the same mainObject.email_account.
            mainObject.email_account = GUI.TextField(new Rect(100, 265, 220, 28), _pp.checkString_allPlace2(mainObject.email_account, @"qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM_-.1234567890@", "a-zA-Z0-9@._-"), 50, myStyle_rich);

            if (GUI.Button(new Rect(196, 310, 150, 30), new GUIContent("Отправить", "Отправить запрос на изменение пароля."), mainObject.myStyle_button_big_158x32_blue))
            {
                // This form asks only for a password and an email. The login is not checked,
                // although it is still sent below.
                if (mainObject.password_account != "" && mainObject.email_account != "")
                {
                    valid_login_account = true;

                    // необходимо верифицировать значения login_account и password_account
                    valid_password_account = false;
                    if (mainObject.password_account.Length >= 3) valid_password_account = true;

                    valid_email_account = false;
                    if (mainObject.email_account.Length >= 4 && _pp.checkString_IS(mainObject.email_account, ".") && _pp.checkString_IS(mainObject.email_account, "@")) valid_email_account = true;

                    if (!valid_password_account) mainObject.gl_MSG = "Слишком короткий пароль." + "\n" + "Не менее 3-х символов. ";
                    else
                        if (!valid_email_account) mainObject.gl_MSG = "Ошибочный email." + "\n";
                    else
                        mainObject.gl_MSG = "";

                    if (valid_login_account && valid_password_account && valid_email_account)
                    {
                        // mainObject.login_account is passed along with the new password and
                        // email. This form has no login field, so whatever value the field holds
                        // at that moment is sent.
                        push_change_password_account = true;

                        // отправить на сервер (логин) и получить ответ
                        StartCoroutine(mainObject.change_password_account(mainObject.login_account, mainObject.password_account, mainObject.email_account));

                    }

                }
                else
                {
                    mainObject.gl_MSG = "Заполните форму.";
                }
            }



        }
        else
        {
            // This state is reached once both flags are true. On every call it clears
            // is_window_create_account and the two counters again, while still drawing the waiting
            // text.
            is_window_create_account = false;
            _time1 = 0;
            _time2 = 0;

            GUI.Label(new Rect(50, 105, 300, 50), "<size=16><color=black>\n\nДождитесь ответа системы\nоб успешной регистрации.</color></size>", myStyle);
        }

        // кнопка 'Очистить поля'
        if (mainObject.login_account != "" || mainObject.password_account != "" || mainObject.email_account != "")
            if (GUI.Button(new Rect(314, 180, 32, 32), new GUIContent("", "Очистить форму"), mainObject.myStyle_clear))
        {
            // The clear button is drawn in every state, but only while at least one field has
            // text. password_account_scored needs no reset here because it is rebuilt from
            // password_account on each call.
            mainObject.login_account = "";
            mainObject.password_account = "";
            mainObject.email_account = "";
        }


        //---- окно подсказки
        if (GUI.tooltip != "" && mainObject.help)
        {
            // The tooltip text is passed through _pp.checkText with 160 and the tip style, and the
            // result is measured with CalcSize so the box can be kept inside the window.
            var tx = _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
            var textSize = mainObject.myStyle_tips.CalcSize(new GUIContent(tx));
            // Input.mousePosition counts y upward from the bottom of the screen, while GUI
            // coordinates count y downward. The code below converts between them and makes both
            // coordinates relative to window20.
            screenPoint = Input.mousePosition;
            // Example: with the mouse at x=100, window20.x=50, width 400 and a text width of 120,
            // 100+120+20=240 <= 450, so x becomes 100+20-50=70, i.e. 20 px right of the cursor in
            // window space.
            if (screenPoint.x + textSize.x + 20 <= window20.x + window20.width)
            {
                screenPoint.x = screenPoint.x + (20 - window20.x);
            }
            else
            {
                // If the tip would overflow on the right, it is pinned so that its right edge sits
                // 15 px inside window20's width.
                screenPoint.x = window20.width - textSize.x - 15;
            }
            // Example: with Screen.height 800 and mouse y 600, the GUI y is 200; with a text
            // height of 30, 230 is compared against window20's bottom edge minus 35. If it fits, y
            // becomes 210 minus window20.y.
            if (Screen.height - screenPoint.y + textSize.y <= window20.y + window20.height - 35)
            {
                screenPoint.y = Screen.height - screenPoint.y + 10 - window20.y;
            }
            else
            {
                // Otherwise the tip is lifted to window_Main_menu.height minus its height minus
                // 55.
                screenPoint.y = window_Main_menu.height - textSize.y - 55;
            }
            // timer1 counts the calls that have a tooltip; the tip is drawn only from the 50th
            // such call on, and each call that draws it resets timer2 and sets timerFlag.
            timer1++;
            if (timer1 >= 50)
            {
                GUI.Label(new Rect(screenPoint.x, screenPoint.y, textSize.x + 10, textSize.y + 10), tx, mainObject.myStyle_tips);
                timer2 = 0;
                timerFlag = true;
            }

        }
        else
        {
            // timer2 counts the calls that have no tooltip. After 5 of them, timer1 is reset only
            // if a tip was actually shown. A hover that ends before 50 calls keeps its partial
            // count, so the next hover needs fewer calls.
            timer2++;
            if (timer2 >= 5)
                if (timerFlag)
                {
                    timer1 = 0;
                    timerFlag = false;
                }

        }

    }

    // [25.05.16] Модуль 'Регистрация' в OTHERS
    public virtual void SetWindow_create_account2(int myId)
    {
        // This variant keeps the same layout and flow. It differs in that it does no character
        // processing on the fields, it clears on_window on close, and its password error text is
        // different.
        mouseCamera = false;
        is_window_Main_menu = false;

        GUI.skin = guiSkin;

        myStyle.richText = true;


        // заголовок
        GUI.Box(new Rect(0, 0, 350, 350), "", mainObject.myStyle_window_350x350);
        if (GUI.Button(new Rect(314, 4, 32, 32), new GUIContent("", "закрыть"), mainObject.myStyle_clouse))
        {
            is_window_create_account = false;
            _time1 = 0;
            _time2 = 0;

            // Unlike the first variant, closing here also clears on_window.
            on_window = false;
        }
        // Линия подчеркивания
        GUI.Box(new Rect(10, 70, 330, 3), mainObject.line_1024x8, GUIStyle.none);


        if (!push_create_account)
        {
            GUI.Label(new Rect(10, 85, 300, 50), "<size=14><color=black>Регистрируясь,    Вы получаете возможность\nсохранять  свои проекты и пользоваться  ими\nв дальнейшем, совершая покупки на сайтах\nи в салонах продавцов!</color></size>", myStyle);


            // Линия подчеркивания
            GUI.Box(new Rect(10, 170, 330, 3), mainObject.line_1024x8, GUIStyle.none);



            GUI.Label(new Rect(20, 180, 120, 20), "<size=17><color=black>Мой аккаунт</color></size>", myStyle);


            GUI.Label(new Rect(45, 210, 50, 30), "<size=12><color=black>Логин</color></size>", myStyle);
            // Here the login is shown and stored exactly as typed, limited only by the
            // 50-character cap of TextField.
            mainObject.login_account = GUI.TextField(new Rect(100, 205, 220, 28), mainObject.login_account, 50, myStyle_rich);


            GUI.Label(new Rect(45, 240, 60, 30), "<size=12><color=black>Пароль</color></size>", myStyle);


            if (mainObject.is_password_show)
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"), myStyle))
                {
                    mainObject.is_password_show = false;
                }

                // по умолчанию
                mainObject.password_account = GUI.TextField(new Rect(100, 235, 220, 28), mainObject.password_account, 50, myStyle_rich);
            }
            else
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle))
                {
                    mainObject.is_password_show = true;
                }
                mainObject.password_account_scored = "";
                for (var i = 0; i < mainObject.password_account.Length; i++)
                {
                    mainObject.password_account_scored += "*";
                }

                mainObject.password_account_scored = GUI.TextField(new Rect(100, 235, 220, 28), mainObject.password_account_scored, 50, myStyle_rich);

                if (mainObject.password_account_scored.Length > 0 && mainObject.password_account_scored.Length > mainObject.password_account.Length)
                {
                    // The result of fromStars is used as is, with no character processing after
                    // the merge.
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);

                    mainObject.password_account = mainObject.password_account;
                }
                else
                    if (mainObject.password_account_scored.Length >= 0 && mainObject.password_account_scored.Length < mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
                }
            }


            GUI.Label(new Rect(45, 270, 60, 30), "<size=12><color=black>email</color></size>", myStyle);
            // The email is taken as typed here. Only the length and _pp.checkString_IS tests at
            // submit time restrict it.
            mainObject.email_account = GUI.TextField(new Rect(100, 265, 220, 28), mainObject.email_account, 50, myStyle_rich);

            if (GUI.Button(new Rect(196, 310, 150, 30), new GUIContent("Регистрация", "Создать аккаунт."), mainObject.myStyle_button_big_158x32_blue))
            {
                if (mainObject.login_account != "" && mainObject.password_account != "" && mainObject.email_account != "")
                {
                    valid_login_account = true;

                    // необходимо верифицировать значения login_account и password_account
                    valid_password_account = false;
                    if (mainObject.password_account.Length >= 3) valid_password_account = true;

                    valid_email_account = false;
                    if (mainObject.email_account.Length >= 4 && _pp.checkString_IS(mainObject.email_account, ".") && _pp.checkString_IS(mainObject.email_account, "@")) valid_email_account = true;

                    // The validation rules match the first variant, but a short password gives
                    // "Ошибочный пароль." instead of "Слишком короткий пароль.".
                    if (!valid_password_account) mainObject.gl_MSG = "Ошибочный пароль." + "\n" + "Не менее 3-х символов. ";
                    else
                        if (!valid_email_account) mainObject.gl_MSG = "Ошибочный email." + "\n";
                    else
                        mainObject.gl_MSG = "";

                    if (valid_login_account && valid_password_account && valid_email_account)
                    {
                        // As in the first variant, setting the flag before starting the coroutine
                        // moves the window to the password-change form from the next call on.
                        push_create_account = true;
                        // отправить на сервер (логин) и получить ответ
                        StartCoroutine(mainObject.create_account(mainObject.login_account, mainObject.password_account, mainObject.email_account));
                    }
                }
                else
                {
                    mainObject.gl_MSG = "Заполните форму.";
                }
            }
        }
        else
        
        if (!push_change_password_account)
        {
            // Модуль изменения пароля

            GUI.Label(new Rect(10, 85, 300, 50), "<size=14><color=black>Для изменения пароля заполните форму,\nи нажмите 'Отправить'.\nНа указанный e-mail придет письмо\nс дальнейшими инструкциями.</color></size>", myStyle);

            // Линия подчеркивания
            GUI.Box(new Rect(10, 170, 330, 3), mainObject.line_1024x8, GUIStyle.none);

            GUI.Label(new Rect(20, 180, 120, 20), "<size=17><color=black>Изменить пароль</color></size>", myStyle);




            GUI.Label(new Rect(45, 230, 60, 30), "<size=12><color=black>Новый\nпароль</color></size>", myStyle);

            // The masked-input handling repeats the registration form of this variant, including
            // the use of fromStars without any further processing.
            if (mainObject.is_password_show)
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_open, "Скрыть пароль"), myStyle))
                {
                    mainObject.is_password_show = false;
                }

                // по умолчанию
                mainObject.password_account = GUI.TextField(new Rect(100, 235, 220, 28), mainObject.password_account, 50, myStyle_rich);
            }
            else
            {
                if (GUI.Button(new Rect(20, 240, 30, 20), new GUIContent(mainObject.eye_icon_score, "Показать пароль"), myStyle))
                {
                    mainObject.is_password_show = true;
                }
                mainObject.password_account_scored = "";
                for (var i = 0; i < mainObject.password_account.Length; i++)
                {
                    mainObject.password_account_scored += "*";
                }

                mainObject.password_account_scored = GUI.TextField(new Rect(100, 235, 220, 28), mainObject.password_account_scored, 50, myStyle_rich);

                if (mainObject.password_account_scored.Length > 0 && mainObject.password_account_scored.Length > mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);

                    mainObject.password_account = mainObject.password_account;
                }
                else
                    if (mainObject.password_account_scored.Length >= 0 && mainObject.password_account_scored.Length < mainObject.password_account.Length)
                {
                    mainObject.password_account = _pp.fromStars(mainObject.password_account, mainObject.password_account_scored);
                }
            }



            GUI.Label(new Rect(45, 265, 60, 30), "<size=12><color=black>email</color></size>", myStyle);
            mainObject.email_account = GUI.TextField(new Rect(100, 265, 220, 28), mainObject.email_account, 50, myStyle_rich);

            if (GUI.Button(new Rect(196, 310, 150, 30), new GUIContent("Отправить", "Отправить запрос на изменение пароля."), mainObject.myStyle_button_big_158x32_blue))
            {
                // Unlike the first variant's change form, this one also requires a non-empty login
                // before it validates, even though no login field is shown in this state.
                if (mainObject.login_account != "" && mainObject.password_account != "" && mainObject.email_account != "")
                {
                    valid_login_account = true;

                    // необходимо верифицировать значения login_account и password_account
                    valid_password_account = false;
                    if (mainObject.password_account.Length >= 3) valid_password_account = true;

                    valid_email_account = false;
                    if (mainObject.email_account.Length >= 4 && _pp.checkString_IS(mainObject.email_account, ".") && _pp.checkString_IS(mainObject.email_account, "@")) valid_email_account = true;

                    if (!valid_password_account) mainObject.gl_MSG = "Ошибочный пароль." + "\n" + "Не менее 3-х символов. ";
                    else
                        if (!valid_email_account) mainObject.gl_MSG = "Ошибочный email." + "\n";
                    else
                        mainObject.gl_MSG = "";

                    if (valid_login_account && valid_password_account && valid_email_account)
                    {
                        // On success, the login, the new password and the email are sent through
                        // mainObject.change_password_account, and the window moves to the waiting
                        // state.
                        push_change_password_account = true;

                        // отправить на сервер (логин) и получить ответ
                        StartCoroutine(mainObject.change_password_account(mainObject.login_account, mainObject.password_account, mainObject.email_account));

                    }

                }
                else
                {
                    mainObject.gl_MSG = "Заполните форму.";
                }
            }



        }
        else
        {
            // As in the first variant, is_window_create_account and the counters are cleared on
            // every call while both flags stay true.
            is_window_create_account = false;
            _time1 = 0;
            _time2 = 0;

            GUI.Label(new Rect(50, 105, 300, 50), "<size=16><color=black>\n\nДождитесь ответа системы\nоб успешной регистрации.</color></size>", myStyle);
        }

        // кнопка 'Очистить поля'
        if (mainObject.login_account != "" || mainObject.password_account != "" || mainObject.email_account != "") if (GUI.Button(new Rect(314, 180, 32, 32), new GUIContent("", "Очистить форму"), mainObject.myStyle_clear))
        {
            // The three fields are cleared together. Since they live on mainObject, both variants
            // see empty fields afterwards.
            mainObject.login_account = "";
            mainObject.password_account = "";
            mainObject.email_account = "";
        }


        //---- окно подсказки
        if (GUI.tooltip != "" && mainObject.help)
        {
            // The tooltip placement and the timer1/timer2 delay match the first variant exactly,
            // and the same shared timer fields are used, so hover counts carry over between the
            // two windows.
            var tx = _pp.checkText(GUI.tooltip, 160, mainObject.myStyle_tips);
            var textSize = mainObject.myStyle_tips.CalcSize(new GUIContent(tx));
            screenPoint = Input.mousePosition;
            if (screenPoint.x + textSize.x + 20 <= window20.x + window20.width)
            {
                screenPoint.x = screenPoint.x + (20 - window20.x);
            }
            else
            {
                screenPoint.x = window20.width - textSize.x - 15;
            }
            if (Screen.height - screenPoint.y + textSize.y <= window20.y + window20.height - 35)
            {
                screenPoint.y = Screen.height - screenPoint.y + 10 - window20.y;
            }
            else
            {
                screenPoint.y = window_Main_menu.height - textSize.y - 55;
            }
            timer1++;
            if (timer1 >= 50)
            {
                GUI.Label(new Rect(screenPoint.x, screenPoint.y, textSize.x + 10, textSize.y + 10), tx, mainObject.myStyle_tips);
                timer2 = 0;
                timerFlag = true;
            }

        }
        else
        {
            // After 5 calls without a tooltip, a tip that was shown is re-armed, so the next hover
            // waits the full 50 calls again.
            timer2++;
            if (timer2 >= 5)
                if (timerFlag)
                {
                    timer1 = 0;
                    timerFlag = false;
                }

        }

    }


}
