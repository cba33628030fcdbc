             /*
              * Every frame copies the displayed name into INI and caps input at 12 characters. OK
              * shows only while the typed text has at least 3 characters.
              */
             using UnityEngine;

using UnityEngine.UI;

[System.Serializable]
public class InputField : MonoBehaviour

{

       public UnityEngine.UI.InputField inputField;
       public Text nameDisplay;
       public GameObject OK;
       public virtual void Start()
 {
	 }
       public virtual void Update()
 {
 	INI.MiPlayerNew = nameDisplay.text;
 	inputField.characterLimit = 12;
  	INI.MiPlayerON = nameDisplay.text;
  	if (inputField.text.Length >= 3) OK.SetActive(true);
      	else OK.SetActive(false);
 }
 	// OK's onClick: the typed name becomes the player's, and is saved.
       public virtual void Aceptar()
 {
 	INICIO.MiPlayerON = nameDisplay.text;
 	INICIO.Salvar = true;
 }
}
