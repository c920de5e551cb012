/*
 * Supplies the game's interface text in one of ten languages, with English as the fallback, chosen
 * from the device's system language. The language name is read once into CurrentLanguage when the
 * class is first used, and every public property switches on that shared string to pick a fixed
 * entry from its own table. Each getter writes its choice into a private backing field and returns
 * that field, so one property read twice in a session gives the same text. No call order is
 * needed: any property can be read first, and the only shared state is the language string plus
 * one field per property.
 */
using UnityEngine;
/// <summary>
/// Being static, the class needs no instance or scene object, and callers read the text directly,
/// e.g. LanguageMatters.Score.
/// </summary>
public static class LanguageMatters {



	/// <summary>
	/// Application.systemLanguage is a Unity enum, so ToString gives its member name, e.g. French,
	/// and ToLower turns that into french to match the case labels below. A static field
	/// initializer runs once, before the class is first used, so this field keeps the language the
	/// device reported at that moment.
	/// </summary>
	private static string CurrentLanguage = Application.systemLanguage.ToString().ToLower();
	/// <summary>
	/// Holds the last string the Score getter chose or the setter stored.
	/// </summary>
	private static string score;
	public static string Score{
		get{
			// CurrentLanguage is already lower case, so this ToLower leaves it as it is, and each
			// case below must match it exactly.
			switch(CurrentLanguage.ToLower())
			{
				
				// Each label is one SystemLanguage member name in lower case, and the same ten
				// labels recur in every property of this class.
				case "french":
					score = "Score : ";
					break;
				case "thai":
					score = "คะแนน: ";
					break;
				case "chinese":
					score = "評分：";
					break;
				case "italian":
					score = "Punteggio: ";
					break;
				case "spanish":
					score = "Puntuación: ";
					break;
				case "arabic":
					score = "Score : ";
					break;
				case "japanese":
					score = "スコア： ";
					break;
				case "turkish":
					score = "Skor : ";
					break;
				case "portuguese":
					score = "Score : ";
					break;
				case "russian":
					score = "Cчет : ";
					break;
				// Every other system language lands here: German lowercases to german, matches no
				// label and gets this English text, and English itself, having no case of its own,
				// does the same.
				default: 
					score = "Score: ";
					break;
			}
		// The separator and trailing space are part of each entry, so a caller appending a number,
		// e.g. Score plus 120, shows Score: 120 in English.
		return score;
		}
		set{
			score = value;
		}
	}

	/// <summary>
	/// Backing field for Menu_replay, reassigned on every read of the property.
	/// </summary>
	private static string menu_replay;
	
	/// <summary>
	/// Text for the replay action, looked up the same way as Score, with Replay as the fallback for
	/// unlisted languages.
	/// </summary>
	public static string Menu_replay{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					menu_replay = "Re jouer";
					break;
				case "thai":
					menu_replay = "เล่นอีกครั้ง";
					break;
				case "chinese":
					menu_replay = "重新播放";
					break;
				case "italian":
					menu_replay = "Replay";
					break;
				case "spanish":
					menu_replay = "Repetición";
					break;
				case "arabic":
					menu_replay = "إعادة";
					break;
				case "japanese":
					menu_replay = "リプレイ";
					break;
				case "turkish":
					menu_replay = "Tekrar";
					break;
				case "portuguese":
					menu_replay = "Mais uma vez";
					break;
				case "russian":
					menu_replay = "Повтор";
					break;
				default: 
					// Reached by English and by every language without a case above.
					menu_replay = "Replay";
					break;
			}
			return menu_replay;
		}
		set{
			menu_replay = value;
		}
	}
	
	/// <summary>
	/// Backing field for Menu_quit, reassigned on every read.
	/// </summary>
	private static string menu_quit;
	
	/// <summary>
	/// Text for the quit action; unlisted languages get Exit.
	/// </summary>
	public static string Menu_quit{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					menu_quit = "Quitter";
					break;
				case "thai":
					menu_quit = "ออกจาก";
					break;
				case "chinese":
					menu_quit = "離開";
					break;
				case "italian":
					menu_quit = "Lasciare";
					break;
				case "spanish":
					menu_quit = "Deje";
					break;
				case "arabic":
					menu_quit = "ترك";
					break;
				case "japanese":
					menu_quit = "去る";
					break;
				case "turkish":
					menu_quit = "Bırakın";
					break;
				case "portuguese":
					menu_quit = "Deixar";
					break;
				case "russian":
					menu_quit = "Оставьте";
					break;
				default: 
					menu_quit = "Exit";
					break;
			}
			return menu_quit;
		}
		set{
			menu_quit = value;
		}
	}
	
	/// <summary>
	/// Backing field for Menu_help, holding a whole paragraph after each read.
	/// </summary>
	private static string menu_help;
	
	/// <summary>
	/// Returns the game's rules as one long string per language, so whatever displays it has to
	/// allow for several lines of text.
	/// </summary>
	public static string Menu_help{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					menu_help = "Pour gagner il faut toucher tous les loups, quand un loup est touché il ne meurt pas, il s'arrete un instant et s'en va. Il ne sert à rien de toucher un loup déjà touché, vous perdrez des munitions. Si les loups tuent tous vos moutons vous perdez. Quand vous tuez vos propres moutons vous avez des pénalités. Vous ne pouvez que tourner à droite, gauche, en haut et en bas. Dans la partie supérieure gauche vous avez des indications quant aux munitions, moutons ou loups restants. Amusez-vous bien et dites moi si vous voulez d'autres niveaux.";
					break;
				case "thai":
					menu_help = "ที่จะชนะคุณต้องสัมผัสหมาป่าทั้งหมดหมาป่าเมื่อมันถูกตีตายและจะหยุดสักครู่และไป มันไม่มีประโยชน์ที่จะสัมผัสหมาป่าตีแล้วคุณสูญเสียกระสุน ถ้าหมาป่าฆ่าคุณสูญเสียทั้งหมดของแกะ เมื่อคุณฆ่าแกะของคุณเองคุณจะมีบทลงโทษ คุณสามารถเลี้ยวขวาซ้าย, ขึ้นและลง ในส่วนบนซ้ายคุณบ่งชี้ของกระสุนแกะหรือหมาป่าที่เหลืออยู่ มีความสนุกสนานและบอกฉันถ้าคุณต้องการระดับอื่น ๆ";
					break;
				case "chinese":
					menu_help = "為了贏得你必須接觸所有的狼，狼，當它被擊中，死了，就停止了一會兒，去。這是沒有用的觸摸狼已經打你失去彈藥。如果狼殺了你失去所有的羊。當你殺死你自己的羊，你有處罰。你只能右轉，左，上，下。在左上角你的彈藥，羊或狼的指示剩餘。玩得開心，並告訴我，如果你想要其他級別。";
					break;
				case "italian":
					menu_help = "Per vincere è necessario toccare tutti i lupi, un lupo quando viene colpito e muore, si ferma per un attimo e passa. E 'inutile toccare un lupo già colpito si perde munizioni. Se i lupi uccidono perdi tutte le tue pecore. Quando uccidi la tua pecora avete sanzioni. Si può girare solo a destra, sinistra, su e giù. In alto a sinistra l'indicazione delle munizioni, pecore o lupi rimanente. Buon divertimento e ditemi se volete altri livelli.";
					break;
				case "spanish":
					menu_help = "Para ganar hay que tocar todos los lobos, un lobo cuando es golpeado y muere, se detiene por un momento y se va. Es inútil tocar un lobo ya golpea a perder munición. Si lobos matan a perder todos tus ovejas. Cuando se mata a su propio ovejas tiene sanciones. Sólo se puede girar a la derecha, izquierda, arriba y abajo. En la superior izquierda es una indicación de la munición, ovejas o lobos restante. Diviértete y dime si quiere que otros niveles.";
					break;
				case "arabic":
					menu_help = "للفوز يجب أن تلمس كل الذئاب، الذئب عندما عصفت به ويموت، فإنه يتوقف للحظة ويذهب. انها غير مجدية للمس ذئب بالفعل ضرب تفقد الذخيرة. إذا الذئاب تقتل تخسر كل ما تبذلونه من الأغنام. عندما تقتل الأغنام الخاصة بك لديك العقوبات. يمكنك تشغيل فقط اليمين، اليسار، صعودا وهبوطا. في الجانب الأيسر العلوي كنت مؤشرا على ذخيرة والأغنام أو الذئاب المتبقي. المتعة ويقول لي إذا كنت تريد المستويات الأخرى.";
					break;
				case "japanese":
					menu_help = "あなたはすべてのオオカミに触れなければならない勝つためには、それがヒットし、死ぬ狼、それは一瞬停止し、行く。それは、すでにあなたが弾薬を失うヒット狼に触れても無駄である。オオカミを殺す場合は、すべての羊を失う。あなた自身の羊を殺すときには罰則があります。あなただけの、上下、左、右にすることができます。左上では、弾薬、羊やオオカミの表示が残っている。楽しみを持って、あなたが他のレベルが必要な場合は教えてください。";
					break;
				case "turkish":
					menu_help = "Tüm kurt, onu vurmak ve ölür bir kurt dokunmak gerekir kazanmak için, bir an için durur ve gider. Zaten siz cephaneyi vurulma bir kurt dokunmak işe yaramaz. Kurtlar öldürmek Eğer tüm koyun kaybetmek. Kendi koyun öldürmek zaman cezalar var. Sen sadece yukarı ve aşağı, sola, sağa açabilirsiniz.Sol üst size mühimmat, koyun ya da kurt bir göstergesi kalan. Eğlenin ve diğer seviyelerini istiyorsan söyle.";
					break;
				case "portuguese":
					menu_help = "Para ganhar, você deve tocar todos os lobos, lobo não morre quando atingido ele pára por um momento e vai. É inútil para tocar um lobo já bateu em você perder munição. Se lobos matá-lo perder todo o seu rebanho. Quando você matar o seu próprio ovelhas você tem penalidades. Você só pode virar à direita, esquerda, para cima e para baixo. No canto superior esquerdo você uma indicação da munição, ovelhas ou lobos restantes. Divirta-se e diga-me se você quiser outros níveis.";
					break;
				case "russian":
					menu_help = "Чтобы выиграть, вы должны коснуться всех волков, волк не умирает при попадании он останавливается на мгновение и идет. Бесполезно прикоснуться волка уже ударил вы теряете боеприпасы. Если волки убивают вы потеряете все свои овец. Когда вы убиваете свой \u200B\u200Bсобственный овец у вас есть штрафы. Вы можете только повернуть направо, налево, вверх и вниз. В левом верхнем углу вы указание на боеприпасов, овец или волков остальные. Получайте удовольствие и скажите мне, если вы хотите, чтобы другие уровни.";
					break;
				default: 
					// The English paragraph, used for English and every language without its own
					// case.
					menu_help = "To win you must hit all the wolves, when a wolf is hit it does not die, it stops for a while and goes away. It is useless to hit a wolf already hit, you will lose ammunition. If the wolves kill all your sheeps you lose. If you hit your own sheeps of course you are having penalties. You can only turn left, right, up and down. On the upper left corner you are having some info on bullets, sheeps and wolves left. Enjoy and let me know if you need additional levels.";
					break;
			}
			return menu_help;
		}
		set{
			menu_help = value;
		}
	}
	
	/// <summary>
	/// Backing field for Menu_start, reassigned on every read.
	/// </summary>
	private static string menu_start;
	
	/// <summary>
	/// Text for the start action, with Start as the fallback.
	/// </summary>
	public static string Menu_start{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					menu_start = "Démarrer";
					break;
				case "thai":
					menu_start = "เตะออก";
					break;
				case "chinese":
					menu_start = "開球";
					break;
				case "italian":
					menu_start = "Inizio";
					break;
				case "spanish":
					menu_start = "Inicio";
					break;
				case "arabic":
					menu_start = "انطلاق";
					break;
				case "japanese":
					menu_start = "キックオフ";
					break;
				case "turkish":
					menu_start = "Başlamak";
					break;
				case "portuguese":
					menu_start = "Começo";
					break;
				case "russian":
					menu_start = "Стартует";
					break;
				default: 
					menu_start = "Start";
					break;
			}
			return menu_start;
		}
		set{
			menu_start = value;
		}
	}
	
	/// <summary>
	/// Backing field for Level_transition_text, reassigned on every read.
	/// </summary>
	private static string level_transition_text;
	
	/// <summary>
	/// Message for moving on to the next level; every entry ends with its own punctuation, so
	/// callers need not add any.
	/// </summary>
	public static string Level_transition_text{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					level_transition_text = "Félicitations atteinte du niveau suivant !!!";
					break;
				case "thai":
					level_transition_text = "ขอแสดงความยินดีถึงระดับถัดไป !!!";
					break;
				case "chinese":
					level_transition_text = "恭喜你達到一個新的水平！";
					break;
				case "italian":
					level_transition_text = "Congratulazioni raggiungere il livello successivo !!!";
					break;
				case "spanish":
					level_transition_text = "Enhorabuena que llegan al siguiente nivel !!!";
					break;
				case "arabic":
					level_transition_text = "مبروك الوصول إلى المستوى التالي!";
					break;
				case "japanese":
					level_transition_text = "次のレベルに達しておめでとうございます！";
					break;
				case "turkish":
					level_transition_text = "Düzeye ulaşmadan tebrik !!!";
					break;
				case "portuguese":
					level_transition_text = "Parabéns atingindo o nível seguinte !!!";
					break;
				case "russian":
					level_transition_text = "Поздравляем достижения следующего уровня !!!";
					break;
				default: 
					// English fallback message, used whenever the language has no case above.
					level_transition_text = "Congrats going to next level!!!";
					break;
			}
			return level_transition_text;
		}
		set{
			level_transition_text = value;
		}
	}
	
	/// <summary>
	/// Backing field for Youlost, reassigned on every read.
	/// </summary>
	private static string youlost;
	
	/// <summary>
	/// Message for a lost game, looked up the same way as the other properties.
	/// </summary>
	public static string Youlost{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					youlost = "Vous avez perdu !!!";
					break;
				case "thai":
					youlost = "คุณสูญเสีย !!!";
					break;
				case "chinese":
					youlost = "你輸了！";
					break;
				case "italian":
					youlost = "Hai perso !!!";
					break;
				case "spanish":
					youlost = "Perdiste !!!";
					break;
				case "arabic":
					youlost = "كنت فقدت!";
					break;
				case "japanese":
					youlost = "あなたが失われた！";
					break;
				case "turkish":
					youlost = "Sen kayıp !!!";
					break;
				case "portuguese":
					youlost = "Você perdeu !!!";
					break;
				case "russian":
					youlost = "Вы потеряли !!!";
					break;
				default: 
					youlost = "You lost!!!";
					break;
			}
			return youlost;
		}
		set{
			youlost = value;
		}
	}
	
	/// <summary>
	/// Backing field for Youreachthemaxlevel, reassigned on every read.
	/// </summary>
	private static string youreachthemaxlevel;
	
	/// <summary>
	/// Message for reaching the highest level, with the same ten languages and English fallback.
	/// </summary>
	public static string Youreachthemaxlevel{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				case "french":
					youreachthemaxlevel = "Vous avez atteint le plus haut niveau !!!";
					break;
				case "thai":
					youreachthemaxlevel = "ท่านได้มาถึงระดับสูงสุด !!!";
					break;
				case "chinese":
					youreachthemaxlevel = "你已經達到了最高水平！";
					break;
				case "italian":
					youreachthemaxlevel = "Hai raggiunto il livello più alto !!!";
					break;
				case "spanish":
					youreachthemaxlevel = "Has alcanzado el nivel más alto !!!";
					break;
				case "arabic":
					youreachthemaxlevel = "لقد وصلت إلى أعلى مستوى!";
					break;
				case "japanese":
					youreachthemaxlevel = "あなたは最高レベルに達している！";
					break;
				case "turkish":
					youreachthemaxlevel = "Sen yüksek seviyesine ulaşmıştır !!!";
					break;
				case "portuguese":
					youreachthemaxlevel = "Você alcançou o nível mais alto !!!";
					break;
				case "russian":
					youreachthemaxlevel = "Вы достигли самого высокого уровня !!!";
					break;
				default: 
					youreachthemaxlevel = "You reached the highest level!!!";
					break;
			}
			return youreachthemaxlevel;
		}
		set{
			youreachthemaxlevel = value;
		}
	}
	
	/// <summary>
	/// Backing field for Level, reassigned on every read.
	/// </summary>
	private static string level;
	
	/// <summary>
	/// Unlike Score, these entries have no colon or trailing space, so any gap before a level
	/// number must come from the caller's own formatting.
	/// </summary>
	public static string Level{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				case "french":
					level = "Niveau";
					break;
				case "thai":
					level = "ชั้น";
					break;
				case "chinese":
					level = "级别";
					break;
				case "italian":
					level = "Livello";
					break;
				case "spanish":
					level = "Nivel";
					break;
				case "arabic":
					level = "مستوى";
					break;
				case "japanese":
					level = "レベル";
					break;
				case "turkish":
					level = "Seviye";
					break;
				case "portuguese":
					level = "Nível";
					break;
				case "russian":
					level = "Yровень";
					break;
				default: 
					// English word returned for English and every unlisted language.
					level = "Level";
					break;
			}
			return level;
		}
		set{
			level = value;
		}
	}
	/// <summary>
	/// Backing field for Menu, reassigned on every read.
	/// </summary>
	private static string menu;
	
	/// <summary>
	/// Text for the menu label; several languages give the same word as the English fallback.
	/// </summary>
	public static string Menu{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					menu = "Menu";
					break;
				case "thai":
					menu = "เมนู";
					break;
				case "chinese":
					menu = "菜单";
					break;
				case "italian":
					menu = "Menu";
					break;
				case "spanish":
					menu = "Menú";
					break;
				case "arabic":
					menu = "قائمة الطعام";
					break;
				case "japanese":
					menu = "メニュー";
					break;
				case "turkish":
					menu = "Menü";
					break;
				case "portuguese":
					menu = "Menu";
					break;
				case "russian":
					menu = "меню";
					break;
				default: 
					menu = "Menu";
					break;
			}
			return menu;
		}
		set{
			menu = value;
		}
	}
	
	/// <summary>
	/// Backing field for Training, reassigned on every read.
	/// </summary>
	private static string training;
	
	/// <summary>
	/// Text for the training label, looked up from CurrentLanguage like the rest.
	/// </summary>
	public static string Training{
		get{
			
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					training = "Training";
					break;
				case "thai":
					training = "การอบรม";
					break;
				case "chinese":
					training = "训练";
					break;
				case "italian":
					training = "Training";
					break;
				case "spanish":
					training = "Entrenamiento";
					break;
				case "arabic":
					training = "تدريب";
					break;
				case "japanese":
					training = "トレーニング";
					break;
				case "turkish":
					training = "eğitim";
					break;
				case "portuguese":
					training = "Treinamento";
					break;
				case "russian":
					training = "Тренировка";
					break;
				default: 
					training = "Training";
					break;
			}
			return training;
		}
		set{
			training = value;
		}
	}
	
	/// <summary>
	/// Backing field for Share, reassigned on every read.
	/// </summary>
	private static string share;
	
	/// <summary>
	/// Text for the share action; entries are full phrases, not single words, so they run longer
	/// than the other menu labels.
	/// </summary>
	public static string Share{
		get{
			
			
			// Same exact, lower-case match as the other properties, so every property gives text
			// in the same language.
			switch(CurrentLanguage.ToLower())
			{
				
				case "french":
					share = "partager avec ses amis";
					break;
				case "thai":
					share = "ร่วมกับเพื่อน";
					break;
				case "chinese":
					share = "与朋友分享";
					break;
				case "italian":
					share = "condividere con gli amici";
					break;
				case "spanish":
					share = "compartir con amigos";
					break;
				case "arabic":
					share = "شارك مع الاصدقاء";
					break;
				case "japanese":
					share = "友達と共有";
					break;
				case "turkish":
					share = "arkadaşlarınla paylaş";
					break;
				case "portuguese":
					share = "compartilhe com amigos";
					break;
				case "russian":
					share = "поделиться с друзьями";
					break;
				default: 
					// English phrase returned when no case above matches.
					share = "share with friends";
					break;
			}
			return share;
		}
		set{
			share = value;
		}
	}
}
