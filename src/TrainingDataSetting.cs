using UnityEngine;

/// <summary>
/// The training settings asset, loaded from Resources/Settings/TrainingSetting.
/// </summary>
public class TrainingDataSetting : ScriptableObject
{
}
