/// <summary>
/// Training set: basic or advanced.
/// </summary>
public enum Type_TrainingSet
{
    basicTraining,
    advancedTraining
}
