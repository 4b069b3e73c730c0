// Does Unity's part: builds the levels, feeds the scripts clicks and time, prints the screen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the frame length shared by the console loop and the tests, the level list, and the scene
/// built for each level name.
/// </summary>
public static class Jogo
{
	/// <summary>
	/// Seconds per frame, so Esperar(1f) runs 20 frames.
	/// </summary>
	public const float Quadro = 0.05f;

	public static void Main()
	{
		// With the invariant culture, float.Parse accepts "0.5" and printed positions use a dot,
		// whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Comecar();
		Mostrar();
		string linha;
		while ((linha = Console.ReadLine()) != null)
		{
			// Only lines of exactly two words are used; any other line is skipped with no frame
			// and no printout. For example, "wait 2" runs 40 frames, and "OnMouseDown Chave" sends
			// that message to the active object named Chave.
			if (linha.Split(' ', StringSplitOptions.RemoveEmptyEntries) is not [var comando, var argumento])
				continue;
			if (comando == "wait")
				Esperar(float.Parse(argumento));
			else if (GameObject.Find(argumento) is GameObject alvo)
				alvo.SendMessage(comando);
			else
				Console.WriteLine("Nenhum objeto ativo se chama " + argumento);
			// One frame after every command lets Update and due coroutines react, and applies any
			// LoadLevel the message requested, before the scene is printed.
			Application.Frame(Quadro);
			Mostrar();
		}
	}

	public static void Comecar()
	{
		// Level indices: 0 is Inicio, the odd indices 1 to 11 are Charada1 to Charada6, the even
		// indices 2 to 10 are Intermediaria, and 12 is Final.
		Application.levels = ("Inicio Charada1 Intermediaria Charada2 Intermediaria Charada3 Intermediaria"
			+ " Charada4 Intermediaria Charada5 Intermediaria Charada6 Final").Split(' ');
		Application.buildLevel = Montar;
		// Clearing the scene list lets the tests call Comecar repeatedly and start from an empty
		// scene each time.
		GameObject.all.Clear();
		// LoadLevel only schedules the change; the following frame removes the old objects, builds
		// Inicio through Montar, and runs Start and Update once.
		Application.LoadLevel(0);
		Application.Frame(Quadro);
	}

	public static void Esperar(float segundos)
	{
		// Rounding rather than truncating keeps a quotient slightly under a whole number from
		// losing a frame; 1.9 seconds gives 38 frames and 0.5 gives 10.
		for (int quadro = (int)MathF.Round(segundos / Quadro); quadro > 0; quadro--)
			Application.Frame(Quadro);
	}

	static void Mostrar()
	{
		Console.WriteLine($"[{Application.loadedLevelName}]");
		foreach (var objeto in GameObject.all.Where(g => g.activeSelf))
			Console.WriteLine($"  {objeto.name} x={objeto.transform.position.x}"
				+ (objeto.transform.localScale.x != 1f ? $" escala={objeto.transform.localScale.x}" : "")
				+ (objeto.GetComponent<Text>() is Text texto ? $" \"{texto.text}\"" : "")
				+ (objeto.GetComponent<SpriteRenderer>() is SpriteRenderer sprite ? $" sprite={sprite.enabled}" : "")
				+ (objeto.GetComponent<Animator>() is Animator animator ? $" Movimento={animator.GetBool("Movimento")}" : ""));
	}

	/// <summary>
	/// Any name other than the three checked here builds the same puzzle, so Charada1 to Charada6
	/// are identical.
	/// </summary>
	static void Montar(string nivel)
	{
		if (nivel == "Inicio")
		{
			new GameObject("Iniciar").AddComponent<InicioProxima>();
			new GameObject("Musica").AddComponent<DontDestroy>();
		}
		else if (nivel == "Intermediaria")
			new GameObject("Transicao").AddComponent<Intermediaria>().DelayTransicao = 2f;
		else if (nivel == "Final")
			new GameObject("Fim").AddComponent<IntermediariaFinal>().DelayTransicao = 2f;
		else
			MontarCharada();
	}

	static void MontarCharada()
	{
		var mago = new GameObject("Mago");
		mago.AddComponent<Animator>();
		mago.AddComponent<AudioSource>();
		var caixa = new GameObject("caixabranca");
		var colisao = new GameObject("ColisaoMago");
		colisao.AddComponent<SpriteRenderer>().enabled = false;
		colisao.AddComponent<HilightMago>();
		colisao.AddComponent<Click>().CaixaDialogo = caixa;
		var gerente = new GameObject("Slots");
		// Two slots, one for each expected answer.
		gerente.AddComponent<SlotsManager>().slots = new GameObject[2];
		var verifica = new GameObject("Verifica").AddComponent<Verifica>();
		(verifica.slotsManager, verifica.slot0, verifica.slot1) = (gerente, "Chave", "Vela");
		var dialogo = mago.AddComponent<Dialogo>();
		(dialogo.primeirotexto, dialogo.charada) = ("Ola, viajante!", "Uma abre a porta, a outra ilumina.");
		(dialogo.Texto, dialogo.Mago, dialogo.Botao, dialogo.caixabranca, dialogo.ColisaoMago) =
			(caixa.AddComponent<Text>(), mago, verifica.gameObject, caixa, colisao);
		(dialogo.Voz1, dialogo.Voz2) = (new AudioClip { name = "Voz1" }, new AudioClip { name = "Voz2" });
		foreach (var (nome, x) in new[] { ("slot0", -1f), ("slot1", 1f), ("Chave", -3f), ("Vela", 0f), ("Livro", 3f) })
		{
			var objeto = new GameObject(nome);
			objeto.transform.position = new Vector3(x, 0f, 0f);
			// The slots only mark positions; each of the three items shares the same slot manager.
			if (!nome.StartsWith("slot"))
				objeto.AddComponent<SelecionarItem>().slotsManager = gerente;
		}
		var correta = new GameObject("Porta").AddComponent<Clickmudafase>();
		// Only Porta gets these names; Janela keeps its defaults, and the tests expect only Porta
		// to change the level.
		correta.Nome1 = correta.Nome2 = "Correto";
		new GameObject("Janela").AddComponent<Clickmudafase>();
	}
}
