// Stand-in for Easy Build System's storage: saves every placed piece (id, position, rotation) when
// the game quits and places them again at the next start, through the manager. The data is the
// EbsSerialize types, kept as JSON in PlayerPrefs so that it survives a restart with the rest of
// the saved game.
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;
using EasyBuildSystem.Scripts.Events;
using EasyBuildSystem.Scripts.Internal.Components.Prefab;
using EasyBuildSystem.Scripts.Internal.Components.Storage.Serialization;
using UnityEngine;

namespace EasyBuildSystem.Scripts.Internal.Components.Storage
{
    public class EbsStorage : MonoBehaviour
    {
        /// <summary>The PlayerPrefs key holding the saved pieces.</summary>
        private const string StorageKey = "EbsStorage";

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>Place the pieces saved earlier at start.</summary>
        public bool LoadPrefabs = true;

        /// <summary>Save every placed piece when the game quits.</summary>
        public bool SavePrefabs = true;

        private IEnumerator Start()
        {
            // Loads at the end of the first frame, once every script has run its Start, so that
            // those subscribing to OnStorageLoadedPrefabs there hear of it.
            yield return new WaitForEndOfFrame();

            if (LoadPrefabs)
                Load();
        }

        private void OnApplicationQuit()
        {
            if (SavePrefabs)
                Save();
        }

        /// <summary>Places each saved piece through the manager, then raises OnStorageLoadedPrefabs.</summary>
        private void Load()
        {
            string data = PlayerPrefs.GetString(StorageKey, "");
            if (string.IsNullOrEmpty(data))
                return;

            if (EbsManager.Instance == null)
            {
                Debug.LogWarning("EbsStorage: no manager to place the saved pieces.");
                return;
            }

            EbsSerialize saved;
            try
            {
                saved = JsonSerializer.Deserialize<EbsSerialize>(data, JsonOptions);
            }
            catch (JsonException)
            {
                Debug.LogWarning("EbsStorage: the saved pieces could not be read.");
                return;
            }

            List<EbsPrefab> placed = new List<EbsPrefab>();

            if (saved != null && saved.Prefabs != null)
            {
                foreach (EbsSerializePrefab entry in saved.Prefabs)
                {
                    if (entry == null || entry.Position == null || entry.Rotation == null)
                        continue;

                    EbsPrefab prefab = EbsManager.Instance.GetPrefab(entry.Id);
                    if (prefab == null)
                    {
                        Debug.LogWarning("EbsStorage: no piece with id " + entry.Id + " in the collection.");
                        continue;
                    }

                    EbsPrefab piece = EbsManager.Instance.PlacePrefab(prefab,
                        EbsSerializer.ParseToVector3(entry.Position), EbsSerializer.ParseToQuaternion(entry.Rotation));

                    if (piece != null)
                        placed.Add(piece);
                }
            }

            EbsEvents.StorageLoadedPrefabs(placed.ToArray());
        }

        /// <summary>Writes every placed piece still in the world: its id, position and rotation.</summary>
        private void Save()
        {
            EbsSerialize data = new EbsSerialize();

            foreach (EbsPrefab piece in EbsManager.AllPrefabsInScene)
            {
                if (piece == null)
                    continue;

                data.Prefabs.Add(new EbsSerializePrefab
                {
                    Id = piece.Id,
                    Position = EbsSerializer.ParseToSerializedVector3(piece.transform.position),
                    Rotation = EbsSerializer.ParseToSerializeQuaternion(piece.transform.rotation)
                });
            }

            PlayerPrefs.SetString(StorageKey, JsonSerializer.Serialize(data, JsonOptions));
        }
    }
}
