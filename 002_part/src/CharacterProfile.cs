/*
 * Holds one skater profile's stat ranges and cosmetic choices, and builds its character model by
 * loading a prefab from Resources and retexturing its renderers according to their material names.
 * GetCharacterModel keeps a single cached instance, captures its outfit, board, truck and wheel
 * materials into fields, then lets ApplySettings load textures onto them, so ApplySettings relies
 * on that capture having run first. CreateCharacterModel instead instantiates a fresh model on
 * every call and textures each renderer directly, caching no materials. Texture paths join a
 * texture root, a device-quality folder picked by whether the game mode is multiplayer, and a
 * one-based index, with a "_GOOFY" suffix on outfit and board for goofy stance.
 */
using System;
using UnityEngine;

public class CharacterProfile
{
    /// <summary>
    /// PROFILE NORMAL STATS
    /// </summary>
    
    public int CHAR_ID = 0;

    public float MIN_SPEED = 60;
    public float MIN_OLLIE = 60;
    public float MIN_BALANCE = 60;
    public float MIN_SPIN = 60;

    public float MAX_SPEED = 80;
    public float MAX_OLLIE = 80;
    public float MAX_BALANCE = 80;
    public float MAX_SPIN = 80;

    public string PREFAB_NAME = string.Empty;

    /// <summary>
    /// Indexed by the stored outfit index to name the body texture file inside the CharacterBody
    /// quality folder; it must be assigned and long enough for every index passed in.
    /// </summary>
    public string[] OUT_FIT_TEXTURE;

    public int MAX_OUTFIT = 2;

    /// <summary>
    /// Render Settings
    /// </summary>

    public Renderer[] RENDERER_LIST;
    /// <summary>
    /// Created on the first GetCharacterModel call and reused by every later call, so repeated
    /// calls retexture the same object.
    /// </summary>
    private GameObject characterGO;

    /// <summary>
    /// These stay null until GetCharacterModel finds a renderer whose material name matches;
    /// ApplySettings dereferences all four, so the prefab needs each kind.
    /// </summary>
    private Material outfitMat;
    private Material boardMat;
    private Material truckMat;
    private Material wheelMat;

    private string lmPath = string.Empty;
    private StanceType stanceType = StanceType.Regular;
    private int outfitIndex = 0;
    private int boardIndex = 0;
    private int truckIndex = 0;
    private int wheelIndex = 0;

    public GameObject GetCharacterModel(int outfitIndex, int boardIndex, int truckIndex, int wheelIndex, StanceType stanceType, string lmPath, bool diffFast)
    {
        if (characterGO == null)
        {
            characterGO = UnityEngine.Object.Instantiate(Resources.Load(PLAYER_CONST.PREFAB_PATH + PREFAB_NAME)) as GameObject;
        }
        this.stanceType = stanceType;
        this.outfitIndex = outfitIndex;
        this.boardIndex = boardIndex;
        this.truckIndex = truckIndex;
        this.wheelIndex = wheelIndex;
        this.lmPath = lmPath;
        // Refreshed on each call; by default GetComponentsInChildren skips inactive children.
        this.RENDERER_LIST = characterGO.GetComponentsInChildren<Renderer>();
        foreach (var item in this.RENDERER_LIST)
        {
            if (diffFast)
            {
                item.material.shader = Shader.Find("Tellatix/RR_Basic");
            }
            // Substring matching tolerates the " (Instance)" suffix Unity adds to instanced
            // material names, and the copy named "shoeskater_mat" still contains "skater_mat", so
            // the cached outfit material keeps matching on later calls.
            if (item.material.name.IndexOf("skater_mat") > -1 || item.material.name.IndexOf("shoe_mat") > -1 || item.material.name.IndexOf("shoes_mat") > -1) //SHOE TEXTURE SYNT FIX
            {
                if (this.outfitMat == null)
                {
                    // One copy is made from the first match and shared by every body and shoe
                    // renderer, so a single texture assignment in ApplySettings covers them all.
                    this.outfitMat = new Material(item.sharedMaterial);
                    this.outfitMat.name = "shoeskater_mat"; 
                }
                item.sharedMaterial = this.outfitMat;
            }
            else if (item.material.name.IndexOf("board_mat") > -1)
            {
                // If several renderers carry a board material, the last one visited is the one
                // ApplySettings textures; wheels and trucks work the same way.
                this.boardMat = item.material;
            }
            else if (item.material.name.IndexOf("wheels_mat") > -1)
            {
                this.wheelMat = item.material;
            }
            else if (item.material.name.IndexOf("trucks_mat") > -1)
            {
                this.truckMat = item.material;
            }
        }
        this.ApplySettings(diffFast);
        return characterGO;
    }

    public GameObject CreateCharacterModel(int outfitIndexP, int boardIndexP, int truckIndexP, int wheelIndexP, StanceType stanceTypeP, string lmPathP, bool diffFast)
    {
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load(PLAYER_CONST.PREFAB_PATH + PREFAB_NAME)) as GameObject;
        Renderer[] rendList = go.GetComponentsInChildren<Renderer>();
        // Indices are zero-based but files are one-based: a board index of 0 yields ".../BOARD_1".
        string textOF = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).CharacterBody + "/" + this.OUT_FIT_TEXTURE[outfitIndexP];
        string textBoard = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).Skateboard + "/BOARD_" + (boardIndexP + 1).ToString();
        string textTrucks = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).TrucksBoard + "/TRUCKS_" + (truckIndexP + 1).ToString();
        string textWheels = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).WheelsBoard + "/WHEELS_" + (wheelIndexP + 1).ToString();

        this.stanceType = stanceTypeP;
        this.outfitIndex = outfitIndexP;
        this.boardIndex = boardIndexP;
        this.truckIndex = truckIndexP;
        this.wheelIndex = wheelIndexP;
        this.lmPath = lmPathP;

        // Only outfit and board have goofy variants; trucks and wheels use the same texture in
        // both stances.
        if (stanceTypeP == StanceType.Goofy)
        {
            textOF = textOF + "_GOOFY";
            textBoard = textBoard + "_GOOFY";
        }


        Texture lightMapTex = null;
        // Loaded once and reused for every renderer; fast mode skips the lightmap entirely.
        if (!diffFast)
        {
            lightMapTex = Utils.LoadTexture(lmPathP);
        }


        foreach (var item in rendList)
        {
            if (diffFast)
            {
                item.material.shader = Shader.Find("Tellatix/RR_Basic");
            }
            else
            {
                // Applied to every renderer, not only the four matched kinds.
                item.material.SetTexture("_LightTex", lightMapTex);
            }
            if (item.material.name.IndexOf("skater_mat") > -1 || item.material.name.IndexOf("shoe_mat") > -1 || item.material.name.IndexOf("shoes_mat") > -1)
            {
                // No texture cache here, so each matching renderer triggers its own load of the
                // same path.
                item.sharedMaterial.mainTexture = Utils.LoadTexture(textOF);
            }
            else if (item.material.name.IndexOf("board_mat") > -1)
            {
                item.material.mainTexture = Utils.LoadTexture(textBoard);
            }
            else if (item.material.name.IndexOf("wheels_mat") > -1)
            {
                item.material.mainTexture = Utils.LoadTexture(textWheels);
            }
            else if (item.material.name.IndexOf("trucks_mat") > -1)
            {
                item.material.mainTexture = Utils.LoadTexture(textTrucks);
            }
        }
        return go;
    }

    /// <summary>
    /// Rebuilds the same paths as CreateCharacterModel, but from the fields GetCharacterModel just
    /// stored, and writes onto the captured materials.
    /// </summary>
    private void ApplySettings(bool diffFast)
    {
        string textOF = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).CharacterBody + "/" + this.OUT_FIT_TEXTURE[this.outfitIndex];
        string textBoard = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).Skateboard + "/BOARD_" + (this.boardIndex + 1).ToString();
        string textTrucks = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).TrucksBoard + "/TRUCKS_" + (this.truckIndex + 1).ToString();
        string textWheels = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).WheelsBoard + "/WHEELS_" + (this.wheelIndex + 1).ToString();

        if (this.stanceType == StanceType.Goofy)
        {
            textOF = textOF + "_GOOFY";
            textBoard = textBoard + "_GOOFY";
        }

        this.outfitMat.mainTexture = Utils.LoadTexture(textOF);
        this.boardMat.mainTexture = Utils.LoadTexture(textBoard);
        this.truckMat.mainTexture = Utils.LoadTexture(textTrucks);
        this.wheelMat.mainTexture = Utils.LoadTexture(textWheels);

        if (!diffFast)
        {
            // Unlike CreateCharacterModel, the lightmap reaches only the four captured materials,
            // not every renderer.
            Texture lightMapTex = Utils.LoadTexture(this.lmPath);
            this.outfitMat.SetTexture("_LightTex", lightMapTex);
            this.boardMat.SetTexture("_LightTex", lightMapTex);
            this.truckMat.SetTexture("_LightTex", lightMapTex);
            this.wheelMat.SetTexture("_LightTex", lightMapTex);
        }
    }

    /// <summary>
    /// Uses the indices stored by the last Get or Create call, which stay 0 if neither has run.
    /// </summary>
    public Texture GetOFTexture()
    {
        string textOF = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).CharacterBody + "/" + this.OUT_FIT_TEXTURE[this.outfitIndex];
        return Utils.LoadTexture(textOF);
    }

    /// <summary>
    /// Always appends the goofy suffix, regardless of the stored stance.
    /// </summary>
    public Texture GetOFGoofyVersion()
    {
        string textOF = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).CharacterBody + "/" + this.OUT_FIT_TEXTURE[this.outfitIndex];
        textOF = textOF + "_GOOFY";
        return Utils.LoadTexture(textOF);
    }

    public Texture GetBoardTexture()
    {
        string textBoard = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).Skateboard + "/BOARD_" + (this.boardIndex + 1).ToString();
        return Utils.LoadTexture(textBoard);
    }

    public Texture GetBoardGoofyVersion()
    {
        string textBoard = PLAYER_CONST.TEXTURE_PATH + CONST.GetDeviceQuality(CONST.GAME_MODE == GameMode.MultiPlayer).Skateboard + "/BOARD_" + (this.boardIndex + 1).ToString();
        textBoard = textBoard + "_GOOFY";
        return Utils.LoadTexture(textBoard);
    }

}
