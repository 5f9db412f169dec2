// The start: does the engine's part for the first scene and no more. It builds the "Games" object
// with GameSoundResR and GameR, sends Awake, then Start, and says whether the game's managers were
// created. It sets no bundle identifier, so the package check refuses here.
using System;
using UnityEngine;

GameObject games = new GameObject("Games");
games.tag = "Games";
games.AddComponent<GameSoundResR>();
games.AddComponent<GameR>();
games.SendMessage("Awake");
games.SendMessage("Start");
Console.WriteLine(GameR.gameManager != null ? "Game managers created."
	: "Package check refused: game managers not created.");
