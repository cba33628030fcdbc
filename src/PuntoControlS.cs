/*
 * Saves and restores the game state held in static fields of INICIO, PositionMap and
 * EnergiaConstruccion as a plain text file under Unity's persistent data path. Other code requests
 * a save or load by raising INICIO.Salvar or INICIO.Cargar, and the Update poll below runs the
 * matching method, which clears its flag. Each value sits on its own line at a fixed index,
 * between 30 random filler lines before it and 540 after it. Save and Load have to agree on those
 * indices, so a field added to one must go in the same position in the other.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PuntoControlS : MonoBehaviour
{
    /// <summary>
    /// Folder for the save file, set in Start; Save and Load build the file path from it, so
    /// neither should run before Start.
    /// </summary>
    private string Ruta;
    [System.NonSerialized]
    public static bool Carg = false;
    public GameObject UPloader2;

    public void Start()
    {
        this.Ruta = Path.Combine(Application.persistentDataPath, "Potk9/");
    }

    public void Update()
    {
        // If both flags are raised in the same frame, Save runs first and Load then reads the file
        // just written.
        if (INICIO.Salvar)
        {
            this.Save();
        }
        if (INICIO.Cargar)
        {
            this.Load();
        }
    }

    public void Save()
    {
        PositionMap.X = INICIO.PosicionMap.x;
        PositionMap.Y = INICIO.PosicionMap.y;
        if (!Directory.Exists(this.Ruta))
        {
            Directory.CreateDirectory(this.Ruta);
        }
        string path = this.Ruta + "/Potk9.sys";
        string text = "";
        for (int i = 0; i < 30; i++)
        {
            // Random.Range with int bounds excludes the upper bound, so the index is 0 to 37.
            text += "\n" + INICIO.a[UnityEngine.Random.Range(0, 38)];
        }
        text +=
              "\n" + INICIO.NIVEL    //Nivel
            + "\n" + INICIO.Gold    //Gold
            + "\n" + INICIO.Wood    //Wood
            + "\n" + INICIO.Iron    //Iron
            + "\n" + INICIO.Baya    //Baya
            + "\n" + INICIO.Population    //Population
            + "\n" + INICIO.Sword    //Sword
            + "\n" + INICIO.Arrow    //Arrow
            + "\n" + INICIO.Shield    //Shield
            + "\n" + INICIO.Arqueros    //Arqueros
            + "\n" + INICIO.Mago1    //Mago 1
            + "\n" + INICIO.Mago2    //Mago 2
            + "\n" + INICIO.Guerreros    //Guerreros
            + "\n" + INICIO.Pikeros    //Pikeros
            + "\n" + INICIO.Assasin    //Assasin
            + "\n" + INICIO.Caballero    //Caballero
            + "\n" + INICIO.Caballero2    //Caballero 2
            + "\n" + INICIO.Catapulta    //Catapulta
            + "\n" + INICIO.Cannon    //Cannon
            + "\n" + INICIO.Minero    //Minero
            + "\n" + INICIO.Carpintero    //Carpintero
            + "\n" + INICIO.Recolector    //Recolector
            + "\n" + INICIO.AlmacenGeneral    //AlmacenGeneral
            + "\n" + INICIO.CENTROCIUDAD    //CentroCiudad
            + "\n" + INICIO.ALMACEN    //Almacen
            + "\n" + INICIO.HERRERO    //Herrero
            + "\n" + INICIO.CARPINTERO    //Carpintero
            + "\n" + INICIO.Archery    //Archery
            + "\n" + INICIO.Pikeman    //Pikeman
            + "\n" + INICIO.Wizar    //Wizar
            + "\n" + INICIO.CaballeroX    //CaballeroX
            + "\n" + INICIO.CatapultaX    //CatapultaX
            + "\n" + INICIO.CannonX    //CannonX
            + "\n" + INICIO.AssasinX    //AssasinX
            + "\n" + INICIO.Caballero2X    //Caballero2X
            + "\n" + INICIO.Mago2X    //Mago2X
            + "\n" + PositionMap.X    //PositionX
            + "\n" + PositionMap.Y    //PositionY
            + "\n" + EnergiaConstruccion.Atacado
            + "\n" + INICIO.TradeMejora
            + "\n" + INICIO.Tuto
            + "\n" + INICIO.X1
            + "\n" + INICIO.TradeON
            + "\n" + INICIO.Abandonos
            + "\n" + INICIO.Balistica
            + "\n" + INICIO.NAlm
            + "\n" + INICIO.TORRE1
            + "\n" + INICIO.TORRE2
            + "\n" + INICIO.TORRE3
            + "\n" + INICIO.TOWER
            + "\n" + INICIO.Abandonos2
            + "\n" + INICIO.MiPlayerON
            + "\n" + INICIO.Puntos
            + "\n" + INICIO.FLAG
            + "\n" + INICIO.Magic
            + "\n" + INICIO.GuerreroX
            + "\n" + INICIO.BARRACAS
            + "\n" + INICIO.TORRE4;
        for (int i = 0; i < 540; i++)
        {
            text += "\n" + INICIO.a[UnityEngine.Random.Range(0, 38)];
        }
        File.WriteAllText(path, text);
        // Clearing the flag stops Update from writing the file again on the next frame.
        INICIO.Salvar = false;
    }

    public void Load()
    {
        // When the save folder does not exist yet, the current state is written as a new file
        // instead of being loaded.
        if (!Directory.Exists(this.Ruta))
        {
            INICIO.Cargar = false;
            this.Save();
            return;
        }
        string[] array = File.ReadAllLines(this.Ruta + "/Potk9.sys");
        INICIO.NIVEL = float.Parse(array[31]);
        INICIO.Gold = int.Parse(array[32]);
        INICIO.Wood = int.Parse(array[33]);
        INICIO.Iron = int.Parse(array[34]);
        INICIO.Baya = int.Parse(array[35]);
        INICIO.Population = int.Parse(array[36]);
        INICIO.Sword = int.Parse(array[37]);
        INICIO.Arrow = int.Parse(array[38]);
        INICIO.Shield = int.Parse(array[39]);
        INICIO.Arqueros = int.Parse(array[40]);
        INICIO.Mago1 = int.Parse(array[41]);
        INICIO.Mago2 = int.Parse(array[42]);
        INICIO.Guerreros = int.Parse(array[43]);
        INICIO.Pikeros = int.Parse(array[44]);
        INICIO.Assasin = int.Parse(array[45]);
        INICIO.Caballero = int.Parse(array[46]);
        INICIO.Caballero2 = int.Parse(array[47]);
        INICIO.Catapulta = int.Parse(array[48]);
        INICIO.Cannon = int.Parse(array[49]);
        INICIO.Minero = int.Parse(array[50]);
        INICIO.Carpintero = int.Parse(array[51]);
        INICIO.Recolector = int.Parse(array[52]);
        INICIO.AlmacenGeneral = int.Parse(array[53]);
        INICIO.CENTROCIUDAD = float.Parse(array[54]);
        INICIO.ALMACEN = int.Parse(array[55]);
        INICIO.HERRERO = int.Parse(array[56]);
        INICIO.CARPINTERO = int.Parse(array[57]);
        INICIO.Archery = bool.Parse(array[58]);
        INICIO.Pikeman = bool.Parse(array[59]);
        INICIO.Wizar = bool.Parse(array[60]);
        INICIO.CaballeroX = bool.Parse(array[61]);
        INICIO.CatapultaX = bool.Parse(array[62]);
        INICIO.CannonX = bool.Parse(array[63]);
        INICIO.AssasinX = bool.Parse(array[64]);
        INICIO.Caballero2X = bool.Parse(array[65]);
        INICIO.Mago2X = bool.Parse(array[66]);
        PositionMap.X = float.Parse(array[67]);
        PositionMap.Y = float.Parse(array[68]);
        // Index 69 holds EnergiaConstruccion.Atacado, which Save writes but Load skips, so reading
        // resumes at 70.
        INICIO.TradeMejora = int.Parse(array[70]);
        INICIO.Tuto = int.Parse(array[71]);
        INICIO.X1 = int.Parse(array[72]);
        INICIO.TradeON = int.Parse(array[73]);
        INICIO.Abandonos = int.Parse(array[74]);
        INICIO.Balistica = int.Parse(array[75]);
        INICIO.NAlm = float.Parse(array[76]);
        INICIO.TORRE1 = int.Parse(array[77]);
        INICIO.TORRE2 = int.Parse(array[78]);
        INICIO.TORRE3 = int.Parse(array[79]);
        INICIO.TOWER = int.Parse(array[80]);
        INICIO.Abandonos2 = int.Parse(array[81]);
        INICIO.MiPlayerON = array[82];
        INICIO.Puntos = int.Parse(array[83]);
        INICIO.FLAG = int.Parse(array[84]);
        // These checks let a shorter file load. For example, a file whose last value is FLAG at
        // index 84, followed by the same 540 filler lines, has 625 lines. Every check fails, and
        // Magic, GuerreroX, BARRACAS and TORRE4 keep their current values.
        if (array.Length > 625)
        {
            INICIO.Magic = int.Parse(array[85]);
        }
        if (array.Length > 626)
        {
            INICIO.GuerreroX = bool.Parse(array[86]);
        }
        if (array.Length > 627)
        {
            INICIO.BARRACAS = int.Parse(array[87]);
        }
        if (array.Length > 628)
        {
            INICIO.TORRE4 = int.Parse(array[88]);
        }
        // These marker fields are only ever set to 1 here, from the counts that were just loaded.
        // A count of zero leaves the marker as it was.
        if (INICIO.CARPINTERO > 0) { INICIO.Aserrx = 1; }
        if (INICIO.HERRERO > 0) { INICIO.Minax = 1; }
        if (INICIO.ALMACEN > 0) { INICIO.Almacx = 1; }
        if (INICIO.BARRACAS > 0) { INICIO.Barrax = 1; }
        if (INICIO.TradeON > 0) { INICIO.Mercax = 1; }
        INICIO.TorresGuardar = true;
        PuntoControlS.Carg = true;
        // Clearing the request flag last means Update calls Load only once per request.
        INICIO.Cargar = false;
    }
}
