/*
 * Scene-select buttons. Each Mapa method, along with LISTAR and CIUDAD, stores a scene name in
 * casta, sets INICIO.Carg and starts castar. castar waits 0.1 seconds and then begins loading that
 * scene asynchronously into INICIO.async. The Mapa methods also reset INICIO.ENEMIGOS to 1 and
 * INICIO.Refuerzos to false, while LISTAR and CIUDAD leave both unchanged. Start sets
 * INICIO.Cargar and clears INICIO.Carg.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MAPASBtn : MonoBehaviour {
/// <summary>
/// castar reads this only after its delay. A second button press within 0.1 seconds overwrites it,
/// and then both pending coroutines load the later scene.
/// </summary>
public string casta;
	public virtual void Start () {
		// Carg begins false here and is set true by every button method just before castar starts.
		INICIO.Cargar = true;
		INICIO.Carg = false;
	}
	
	public virtual void Update () {
	}
/// <summary>
/// Mapa1 through Mapa43 differ only in the scene name, so MapaN loads "EscenaN"; for example, Mapa7
/// loads "Escena7".
/// </summary>
public virtual void Mapa1 () {
// Each map starts from one enemy and no reinforcements, replacing whatever values the shared
// fields held before.
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena1";
// Because castar runs as a coroutine, the button handler returns at once and the load begins on a
// later frame.
StartCoroutine(castar());
}
public virtual void Mapa2 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena2";
StartCoroutine(castar());
}

public virtual void Mapa3 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena3";
StartCoroutine(castar());
}

public virtual void Mapa4 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena4";
StartCoroutine(castar());
}

public virtual void Mapa5 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena5";
StartCoroutine(castar());
}

public virtual void Mapa6 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena6";
StartCoroutine(castar());
}

public virtual void Mapa7 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena7";
StartCoroutine(castar());
}

public virtual void Mapa8 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena8";
StartCoroutine(castar());
}

public virtual void Mapa9 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena9";
StartCoroutine(castar());
}

public virtual void Mapa10 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena10";
StartCoroutine(castar());
}

public virtual void Mapa11 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena11";
StartCoroutine(castar());
}

public virtual void Mapa12 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena12";
StartCoroutine(castar());
}

public virtual void Mapa13 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena13";
StartCoroutine(castar());
}

public virtual void Mapa14 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena14";
StartCoroutine(castar());
}

public virtual void Mapa15 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena15";
StartCoroutine(castar());
}

public virtual void Mapa16 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena16";
StartCoroutine(castar());
}

public virtual void Mapa17 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena17";
StartCoroutine(castar());
}

public virtual void Mapa18 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena18";
StartCoroutine(castar());
}

public virtual void Mapa19 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena19";
StartCoroutine(castar());
}

public virtual void Mapa20 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena20";
StartCoroutine(castar());
}

public virtual void Mapa21 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena21";
StartCoroutine(castar());
}

public virtual void Mapa22 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena22";
StartCoroutine(castar());
}

public virtual void Mapa23 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena23";
StartCoroutine(castar());
}

public virtual void Mapa24 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena24";
StartCoroutine(castar());
}

public virtual void Mapa25 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena25";
StartCoroutine(castar());
}

public virtual void Mapa26 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena26";
StartCoroutine(castar());
}

public virtual void Mapa27 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena27";
StartCoroutine(castar());
}

public virtual void Mapa28 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena28";
StartCoroutine(castar());
}

public virtual void Mapa29 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena29";
StartCoroutine(castar());
}

public virtual void Mapa30 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena30";
StartCoroutine(castar());
}

public virtual void Mapa31 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena31";
StartCoroutine(castar());
}

public virtual void Mapa32 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena32";
StartCoroutine(castar());
}

public virtual void Mapa33 (){
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena33";
StartCoroutine(castar());
}

public virtual void Mapa34 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena34";
StartCoroutine(castar());
}

public virtual void Mapa35 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena35";
StartCoroutine(castar());
}

public virtual void Mapa36 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena36";
StartCoroutine(castar());
}

public virtual void Mapa37 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena37";
StartCoroutine(castar());
}

public virtual void Mapa38 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena38";
StartCoroutine(castar());
}

public virtual void Mapa39 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena39";
StartCoroutine(castar());
}

public virtual void Mapa40 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena40";
StartCoroutine(castar());
}

public virtual void Mapa41 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena41";
StartCoroutine(castar());
}

public virtual void Mapa42 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena42";
StartCoroutine(castar());
}

public virtual void Mapa43 () {
INICIO.ENEMIGOS=1;
INICIO.Refuerzos=false;
INICIO.Carg = true;
casta="Escena43";
StartCoroutine(castar());
}

/// <summary>
/// The scene named in casta must be in the build settings for LoadLevelAsync to find it by name.
/// </summary>
public virtual System.Collections.IEnumerator castar() {
yield return new WaitForSeconds(0.1f);
// The new operation replaces whatever INICIO.async held before, and loading continues in the
// background.
INICIO.async = Application.LoadLevelAsync(casta);
}

/// <summary>
/// Loads the "List" scene without changing ENEMIGOS or Refuerzos.
/// </summary>
public virtual void LISTAR () {
INICIO.Carg = true;
casta="List";
StartCoroutine(castar());
}
/// <summary>
/// Menus.MENU starts this same "Ciudad" load through its own coroutine.
/// </summary>
public virtual void CIUDAD () {
INICIO.Carg = true;
casta="Ciudad";
StartCoroutine(castar());
}
}
