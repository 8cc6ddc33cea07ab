/*
 * Makes ApiQueryOptions a project-wide alias and declares an empty marker interface for the
 * modules.
 */
global using ApiQueryOptions = ZENLARIX.Api.ApiQueryOptions;
using ZENLARIX.Models;
using System.Net.Http;
using System.Text.Json;

namespace ZENLARIX.Api
{
    public interface IApiAgreement { }
}
