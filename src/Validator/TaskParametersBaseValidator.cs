/*
 * Declares the FluentValidation rules shared by task parameter types: a positive userspace id, a
 * non-empty stream key, stream id, username, password and host, and a port from 1 to 65535.
 */
using Agent.Plugins.OracleDBRequest.Models;
using FluentValidation;

namespace Agent.Plugins.OracleDBRequest.Validator
{
    public abstract class TaskParametersBaseValidator<T> : AbstractValidator<T>
    where T : TaskParametersBase
    {
        protected TaskParametersBaseValidator()
        {
                // The upper bound int.MaxValue makes this a positive-only check: 0 or any negative
                // id fails.
                RuleFor(taskParam => taskParam.UserspaceId).InclusiveBetween(1, int.MaxValue);
                RuleFor(taskParam => taskParam.StreamKey).NotEmpty();
                RuleFor(taskParam => taskParam.StreamId).NotEmpty();
                RuleFor(taskParam => taskParam.Username).NotEmpty();
                RuleFor(taskParam => taskParam.Password).NotEmpty();
                RuleFor(taskParam => taskParam.Host).NotEmpty();
                RuleFor(taskParam => taskParam.Port).InclusiveBetween(1, 65535);
        }
    }
}
