/*
 * Talks to the web service through Unity's WWW class. Each coroutine sends a GET, or a form POST
 * built by post, waits for the answer, and turns its lines into the shared lists and fields of
 * global_sc: catalogue lists, tile textures, models, projects, reports, ads and account data. Most
 * failed requests set gl_MSG to the no-connection text and leave the data as it was. Flags such as
 * is_get_MySQL, is_load_texture, is_load_preview and is_create_menu tell other code when a load
 * has finished. load_texture walks list_plitka, so get_MySQL_plitka has to finish before it runs.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

// The calls to the service at url_base: form POSTs, answers are lines with fields separated by "*".
public partial class global_sc
{
	public UnityScript.Lang.Array list_project = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array list_report = new UnityScript.Lang.Array();
	const string no_service = "Нет связи с сервером!";

	// непустые строки ответа
	string[] lines(WWW www)
	{
		// RemoveEmptyEntries drops blank lines, so a trailing newline gives no extra entry and an
		// empty answer gives none at all.
		return www.text.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
	}

	WWW post(string url, params string[] fields)
	{
		WWWForm form = new WWWForm();
		// Fields come as name, value pairs taken two at a time: post(u, "login", "x") adds one
		// field, login=x.
		for (int i = 0; i < fields.Length; i += 2) form.AddField(fields[i], fields[i + 1]);
		return new WWW(url, form);
	}

	// строки ответа в list; false - нет связи
	bool fill(WWW www, UnityScript.Lang.Array list)
	{
		// On error the list keeps its previous contents.
		if (www.error != null) { gl_MSG = no_service; return false; }
		// Cleared first so the list holds only this answer.
		list.Clear();
		foreach (string s in lines(www)) list.Push(s);
		return true;
	}

	public virtual IEnumerator get_MySQL_manufacturer(string url)
	{
		WWW www = new WWW(url + "manufacturer");
		yield return www;
		fill(www, list_manufacturer);
	}

	public virtual IEnumerator get_MySQL_collection(string url, string manufacturer)
	{
		WWW www = post(url + "collection", "manufacturer", manufacturer);
		yield return www;
		// Previews are loaded only when the collection list arrived and is_preview is set.
		if (!fill(www, list_collection) || !is_preview) yield break;
		//превью коллекций, по номеру в list_collection
		is_load_preview = true;
		list_preview.Clear();
		for (int i = 0; i < list_collection.length; i++)
		{
			_progress_preview = (i + 1) + "/" + list_collection.length;
			// Previews load one at a time in list order, and each pass pushes one entry, so
			// list_preview[i] belongs to list_collection[i].
			www = new WWW(url + "preview/" + WWW.EscapeURL((string)list_collection[i]));
			yield return www;
			list_preview.Push(www.texture);
		}
		_progress_preview = string.Empty;
		is_load_preview = false;
	}

	// list_plitka: "имя*ширина*высота*толщина*" + запись плитки с сервера
	public virtual IEnumerator get_MySQL_plitka(string url, string collection)
	{
		// is_get_MySQL stays false while the request runs and is set back to true on both the
		// error path and the success path.
		is_get_MySQL = false;
		WWW www = post(url + "plitka", "manufacturer", active_manufacturer, "collection", collection);
		yield return www;
		if (www.error != null)
		{
			gl_MSG = no_service;
			is_load_texture = false;
			is_get_MySQL = true;
			yield break;
		}
		list_plitka.Clear();
		list_texture_menu_item.Clear();
		list_normalmap.Clear();
		foreach (string s in lines(www))
		{
			string[] f = s.Split('*');
			// Fields 4 to 7 (name, width, height, thickness) go in front of the whole record:
			// "7*M*C*a.jpg*N*300*600*8*…" becomes "N*300*600*8*7*M*C*a.jpg*N*300*600*8*…".
			list_plitka.Push(f[4] + "*" + f[5] + "*" + f[6] + "*" + f[7] + "*" + s);
		}
		if (list_plitka.length == 0) gl_MSG = "В коллекции " + collection + " нет плиток.";
		is_get_MySQL = true;
	}

	// Текстуры плиток по list_plitka. Имя текстуры - запись плитки:
	// id*производитель*коллекция*файл*имя*ширина*высота*толщина*tip*par1*par2*par3*par4*metallic*smoothness*normalmap*цена
	public virtual IEnumerator load_texture()
	{
		is_get_MySQL = false;
		string collection = active_collection;
		list_texture_menu_item.Clear();
		list_normalmap.Clear();
		for (int i = 0; i < list_plitka.length; i++)
		{
			// A split limited to 5 pieces leaves the fifth piece whole, which is the original
			// record after the four prefixed fields.
			string rec = ((string)list_plitka[i]).Split(new char[] { '*' }, 5)[4];
			string[] f = rec.Split('*');
			_progress = (i + 1) + "/" + list_plitka.length + " ";
			// The texture file is field 3 of the record, and the normal map is field 15.
			WWW www = new WWW(url_base + path_tile + "textures/" + f[3]);
			yield return www;
			WWW www_n = new WWW(url_base + path_tile + "textures/" + f[15]);
			yield return www_n;
			//прервано (abort) - коллекция сброшена; выбрана другая коллекция - флаги у ее загрузки
			if (active_collection != collection)
			{
				if (active_collection == string.Empty)
				{
					_progress = string.Empty;
					is_load_texture = false;
					is_get_MySQL = true;
				}
				yield break;
			}
			// A failed download clears all three lists, so no half-loaded set remains. The break
			// still reaches the flag reset below.
			if (www.error != null || www_n.error != null)
			{
				gl_MSG = no_service;
				list_plitka.Clear();
				list_texture_menu_item.Clear();
				list_normalmap.Clear();
				break;
			}
			Texture2D tex = www.texture;
			// The texture name carries the full record, so the tile's data can be read back from
			// the texture.
			tex.name = rec;
			list_texture_menu_item.Push(tex);
			list_normalmap.Push(www_n.texture);
		}
		_progress = string.Empty;
		is_load_texture = false;
		is_get_MySQL = true;
		is_create_menu = true;
	}

	// группы моделей: group - путь "группа/подгруппа/" или ""
	public virtual IEnumerator getMySQL_list_tip_models(string domain)
	{
		// Starts at the top level, with an empty group.
		return getMySQL_list_tip_models2(domain, string.Empty);
	}

	public virtual IEnumerator getMySQL_list_tip_models2(string domain, string group)
	{
		WWW www = post(url_base + path_tile + "tip_models", "domain", domain, "group", group);
		yield return www;
		if (!fill(www, list_tip_models)) yield break;
		//в группе нет подгрупп - показываем ее модели
		if (group != string.Empty && list_tip_models.length == 0) go_getMySQL_list_id_models = true;
	}

	public virtual IEnumerator getMySQL_list_id_models(string domain, string models)
	{
		return getMySQL_list_id_models2(domain, models);
	}

	// модель: id*имя*текст*производитель*артикул*бренд*размер x*y*z (м)*смещение x*y*z
	public virtual IEnumerator getMySQL_list_id_models2(string domain, string group)
	{
		string url = url_base + path_tile;
		WWW www = post(url + "id_models", "domain", domain, "group", group);
		yield return www;
		if (www.error != null) { gl_MSG = no_service; yield break; }
		// Models are collected in a local array and assigned at the end, so list_model changes
		// only once, after every model is loaded. An error leaves it untouched.
		UnityScript.Lang.Array models = new UnityScript.Lang.Array();
		foreach (string s in lines(www))
		{
			string[] f = s.Split('*');
			ModelData m = new ModelData();
			m.id = f[0];
			m.name = f[1];
			m.text = f[2];
			m.manufacturer = f[3];
			m.articul = f[4];
			m.brend = f[5];
			// InvariantCulture makes "0.6" parse with a dot whatever the system locale is.
			m.scale = new Vector3(float.Parse(f[6], System.Globalization.CultureInfo.InvariantCulture), float.Parse(f[7], System.Globalization.CultureInfo.InvariantCulture), float.Parse(f[8], System.Globalization.CultureInfo.InvariantCulture));
			m.Scale = m.scale;
			m.Offset = new Vector3(float.Parse(f[9], System.Globalization.CultureInfo.InvariantCulture), float.Parse(f[10], System.Globalization.CultureInfo.InvariantCulture), float.Parse(f[11], System.Globalization.CultureInfo.InvariantCulture));
			m.path_Bundles = url + "models/" + m.id + ".unity3d";
			m.path_asset_bundle = m.id;
			WWW w = new WWW(url + "models/" + m.id + "_menu.png");
			yield return w;
			m.tex_menu = w.texture;
			w = new WWW(url + "models/" + m.id + "_project.png");
			yield return w;
			m.tex_project = w.texture;
			w = new WWW(m.path_Bundles);
			yield return w;
			// The bundle is read only when its download succeeded. Otherwise model_3D stays unset,
			// but the model is still added.
			if (w.error == null) m.model_3D = w.assetBundle.mainAsset as GameObject;
			models.Push(m);
		}
		list_model = models;
	}

	// _data: текст проекта, "*" - проект не загружен
	public virtual IEnumerator Load_MySQL(string login, string name)
	{
		WWW www = post(url_base + path_service + "load_project", "login", login, "name", name);
		yield return www;
		// "*" marks that no project was loaded. An empty answer means the project does not exist.
		if (www.error != null) { _data = "*"; gl_MSG = no_service; }
		else if (www.text == string.Empty) { _data = "*"; gl_MSG = "Проект " + name + " не найден."; }
		else _data = www.text;
	}

	public virtual IEnumerator get_all_project(string login)
	{
		WWW www = post(url_base + path_service + "all_project", "login", login);
		yield return www;
		fill(www, list_project);
	}

	public virtual IEnumerator Save_MySQL(string login, string project_name, string data)
	{
		WWW www = post(url_base + path_service + "save_project", "login", login, "name", project_name, "data", data);
		yield return www;
		if (www.error != null) gl_MSG = no_service;
		else gl_MSG = "Проект " + project_name + " сохранен.";
	}

	public virtual IEnumerator Save_report_MySQL(string login, string project, string reportLink, string fileName, bool flag)
	{
		WWW www = post(url_base + path_service + "save_report", "login", login, "project", project, "link", reportLink, "file", fileName);
		yield return www;
		if (www.error != null) gl_MSG = no_service;
	}

	// list_report: проект*ссылка*файл*дата
	public virtual IEnumerator get_all_report(string login)
	{
		WWW www = post(url_base + path_service + "all_report", "login", login);
		yield return www;
		fill(www, list_report);
	}

	// снимок области экрана, загружается в url_base + path
	public virtual IEnumerator save_sceenshotWWW(string path, Rect rect, string fileName)
	{
		// ReadPixels needs the finished frame, so the capture waits for the end of the frame. The
		// rect is in screen pixels, and its size is truncated to whole pixels.
		yield return new WaitForEndOfFrame();
		Texture2D tex = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
		tex.ReadPixels(rect, 0, 0);
		tex.Apply();
		// The flag is cleared right after the capture, before the upload starts.
		is_create_screenshot = false;
		WWWForm form = new WWWForm();
		form.AddField("name", fileName);
		form.AddBinaryData("file", tex.EncodeToPNG(), fileName, "image/png");
		WWW www = new WWW(url_base + path, form);
		yield return www;
		if (www.error != null) gl_MSG = no_service;
	}

	public virtual IEnumerator show_sceenshot(float seconds, string url)
	{
		yield return new WaitForSeconds(seconds);
		// In WebGL the link opens in a new tab through JavaScript window.open. The url is put into
		// the script as it is.
		if (is_webgl) Application.ExternalEval("window.open(\"" + url + "\",\"_blank\")");
		else Application.OpenURL(url);
	}

	public virtual IEnumerator statistic(string code)
	{
		WWW www = post(url_base + path_service + "statistic", "code", code, "login", login_account);
		yield return www;
	}

	// последняя версия программы: версия*дата
	public virtual IEnumerator get_version()
	{
		WWW www = post(url_base + path_service + "version");
		yield return www;
		if (www.error != null) yield break;
		// Trim removes the trailing newline so the date has none. For example, "1.5*d" gives
		// last_version 1.5 and last_version_date "d".
		string[] f = www.text.Trim().Split('*');
		last_version = float.Parse(f[0], System.Globalization.CultureInfo.InvariantCulture);
		last_version_date = f[1];
	}

	// реклама: id*картинка*ссылка*место
	public virtual IEnumerator get_reklama()
	{
		WWW www = post(url_base + path_service + "reklama_list");
		yield return www;
		if (www.error != null) yield break;
		// reklama is cleared only after a successful answer. Each image path, f[1], is relative to
		// url_base + path_service, and the images load one after another.
		reklama.Clear();
		foreach (string s in lines(www))
		{
			string[] f = s.Split('*');
			ReklamaData r = new ReklamaData();
			r._iUser.id = f[0]; r._iUser.image_src = f[1]; r._iUser.src = f[2]; r._iUser.where = f[3];
			WWW w = new WWW(url_base + path_service + f[1]);
			yield return w;
			r._iUser.image = w.texture;
			reklama.Push(r);
		}
		// reklama_show is set only when at least one ad was read.
		reklama_show = reklama.length > 0;
	}

	// kind: "1" показ, "2" переход
	public virtual IEnumerator set_reklama(string id, string kind)
	{
		WWW www = post(url_base + path_service + "reklama", "id", id, "kind", kind);
		yield return www;
	}

	public virtual IEnumerator f_send_email(string url, string name, string mail, string tel, string link)
	{
		WWW www = post(url, "name", name, "mail", mail, "tel", tel, "link", link);
		yield return www;
		if (www.error != null) { gl_MSG = no_service; yield break; }
		// is_email is cleared only on success, so after a failure it stays set for another try.
		is_email = false;
		gl_MSG = "Смета отправлена.";
	}

	// ответ: "ok*id*логин*email" или "error*сообщение"
	IEnumerator account(string act, string login, string password, string email, string msg_ok)
	{
		WWW www = post(url_base + path_service + "account", "act", act, "login", login, "password", password, "email", email);
		yield return www;
		if (www.error != null) { gl_MSG = no_service; yield break; }
		string[] f = www.text.Split('*');
		// Any first field other than "ok" shows the last field as the message, so "error*text"
		// shows text.
		if (f[0] != "ok") { gl_MSG = f[f.Length - 1]; yield break; }
		id_account = f[1];
		login_account = f[2];
		email_account = f[3];
		// open_account passes null, so a successful login shows no message.
		if (msg_ok != null) gl_MSG = msg_ok;
	}

	public virtual IEnumerator open_account(string login, string password)
	{
		return account("open", login, password, string.Empty, null);
	}

	public virtual IEnumerator create_account(string login, string password, string email)
	{
		return account("create", login, password, email, "Регистрация прошла успешно.");
	}

	public virtual IEnumerator change_password_account(string login, string password, string email)
	{
		return account("change", login, password, email, "Пароль изменен.");
	}
}
