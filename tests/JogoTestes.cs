/*
 * Drives the game with xUnit through Jogo and Application: each test restarts from Comecar, jumps
 * to a level, sends click and hover messages one frame apart, and checks the level name,
 * positions, scale, text and flags. All state is static, so each test depends on Comecar resetting
 * the scene.
 */
using UnityEngine;
using Xunit;

public class JogoTestes
{
	static GameObject Achar(string nome) => GameObject.Find(nome);

	static float X(string nome) => Achar(nome).transform.position.x;

	static bool Movimento() => Achar("Mago").GetComponent<Animator>().GetBool("Movimento");

	/// <summary>
	/// Each name gets the message and then one frame, as one console command does in Main.
	/// </summary>
	static void Enviar(string mensagem, params string[] nomes)
	{
		foreach (var nome in nomes)
		{
			Achar(nome).SendMessage(mensagem);
			Application.Frame(Jogo.Quadro);
		}
	}

	/// <summary>
	/// Comecar loads Inicio, and LoadLevel then replaces it on the first frame of the wait; the
	/// default of 10 seconds is 200 frames.
	/// </summary>
	static void Carregar(int nivel, float segundos = 10f)
	{
		Jogo.Comecar();
		Application.LoadLevel(nivel);
		Jogo.Esperar(segundos);
	}

	[Fact]
	public void BotaoIniciar()
	{
		Jogo.Comecar();
		Enviar("Proxima", "Iniciar");
		Assert.Equal(("Charada1", true), (Application.loadedLevelName, Achar("Musica") != null));
	}

	[Fact]
	public void DialogoDoMago()
	{
		// A single frame only loads Charada1 and runs Start, so the text shows just "O". The 14
		// characters of "Ola, viajante!" then take 14 more frames.
		Carregar(1, Jogo.Quadro);
		var dialogo = Achar("Mago").GetComponent<Dialogo>();
		Assert.Equal(dialogo.primeirotexto[..1], dialogo.Texto.text);
		Jogo.Esperar(dialogo.primeirotexto.Length * Jogo.Quadro);
		Assert.Equal(dialogo.primeirotexto, dialogo.Texto.text);
		Jogo.Esperar(10f);
		Assert.Equal(dialogo.charada, dialogo.Texto.text);
		Assert.Equal((false, true, true, false),
			(Achar("caixabranca") != null, Achar("Verifica") != null, Achar("ColisaoMago") != null, Movimento()));
	}

	[Fact]
	public void CliqueNoMago()
	{
		Carregar(1);
		Enviar("OnMouseDown", "ColisaoMago");
		Assert.True(Achar("caixabranca") != null && Movimento());
		Enviar("OnMouseDown", "ColisaoMago");
		Enviar("OnMouseEnter", "ColisaoMago");
		var sprite = Achar("ColisaoMago").GetComponent<SpriteRenderer>();
		Assert.True(Achar("caixabranca") == null && sprite.enabled);
		Enviar("OnMouseExit", "ColisaoMago");
		Assert.False(sprite.enabled);
	}

	[Fact]
	public void ItensNosSlots()
	{
		Carregar(1);
		// A second click on Chave returns it to its start at -3.
		Enviar("OnMouseDown", "Chave", "Chave");
		Assert.Equal(-3f, X("Chave"));
		// Vela fills slot0 and Chave fills slot1; Livro stays at 3 because both slots are full.
		Enviar("OnMouseDown", "Vela", "Chave", "Livro");
		Assert.Equal(new[] { X("slot0"), X("slot1"), 3f }, new[] { X("Vela"), X("Chave"), X("Livro") });
		var livro = Achar("Livro").transform;
		Enviar("OnMouseEnter", "Livro");
		Assert.Equal(1.25f, livro.localScale.y);
		Enviar("OnMouseExit", "Livro");
		Assert.Equal(1f, livro.localScale.y);
	}

	[Fact]
	public void VerificaResposta()
	{
		Carregar(1);
		// With the wrong pair the level stays Charada1, and after the checks the items are back at
		// their start positions.
		Enviar("OnMouseDown", "Livro", "Chave", "Verifica", "Verifica");
		Assert.Equal(("Charada1", 3f, -3f), (Application.loadedLevelName, X("Livro"), X("Chave")));
		Enviar("OnMouseDown", "Vela", "Chave", "Verifica");
		Assert.Equal("Intermediaria", Application.loadedLevelName);
		Carregar(11);
		Enviar("OnMouseDown", "Livro", "Chave", "Verifica", "Verifica");
		Assert.Equal("Final", Application.loadedLevelName);
	}

	[Fact]
	public void EscolhaDeFase()
	{
		Carregar(3);
		Enviar("OnMouseDown", "Chave", "Janela");
		Assert.Equal(("Charada2", -3f), (Application.loadedLevelName, X("Chave")));
		Enviar("OnMouseDown", "Porta");
		Assert.Equal("Intermediaria", Application.loadedLevelName);
	}

	[Fact]
	public void Transicoes()
	{
		// With the delay of 2 seconds, the level is still Intermediaria after 38 frames (1.9 s)
		// and is Charada2, index 3, ten frames later.
		Carregar(2, 1.9f);
		Assert.Equal("Intermediaria", Application.loadedLevelName);
		Jogo.Esperar(0.5f);
		Assert.Equal("Charada2", Application.loadedLevelName);
		Carregar(12, 2.5f);
		Assert.Equal("Inicio", Application.loadedLevelName);
	}

	[Fact]
	public void CliqueComSlotsCheiosNaoMudaNada()
	{
		Carregar(1);
		// Vela stays out because the slots are full; after the wrong check, Livro and Vela fill
		// the slots and Chave is left at -3.
		Enviar("OnMouseDown", "Livro", "Chave", "Vela", "Verifica", "Livro", "Vela", "Chave");
		Assert.Equal(new[] { X("slot0"), X("slot1"), -3f }, new[] { X("Livro"), X("Vela"), X("Chave") });
	}
}
