namespace Agent.Plugins.OracleDBRequest.Exceptions;

/// <summary>
/// Шаг задачи завершился с ошибкой; подробности уже записаны в лог шага.
/// </summary>
public class StepFailedException : Exception
{
    public StepFailedException(string stepName) : base($"Step '{stepName}' failed.")
    {
        StepName = stepName;
    }

    /// <summary>
    /// Имя шага, завершившегося с ошибкой.
    /// </summary>
    public string StepName { get; }
}
