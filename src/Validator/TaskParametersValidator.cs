/*
 * Adds the rules specific to TaskParameters on top of the base rules, which are registered first
 * because the base constructor runs before this one.
 */
using Agent.Plugins.OracleDBRequest.Models;
using FluentValidation;

namespace Agent.Plugins.OracleDBRequest.Validator
{
    public class TaskParametersValidator : TaskParametersBaseValidator<TaskParameters>
    {
        public TaskParametersValidator() 
        {
            RuleFor(taskParam => taskParam.DbName).NotEmpty();
            RuleFor(taskParam => taskParam.Query).NotEmpty();
            RuleFor(taskParam => taskParam.SendAsEvents.BatchSize).NotEmpty();
            // For this numeric batch size, NotEmpty rejects 0, its default value.
            RuleFor(taskParam => taskParam.SendAsMetrics.BatchSize).NotEmpty();
            RuleFor(taskParam => taskParam.SendAsMetrics.TableConversion.ValueColumn).NotEmpty();
        }
    }
}
