<%@ Control Language="C#" Inherits="Alritra.Web.ProjectSpace.Planning.UserStories.IterationsPlan" AutoEventWireup="false" %>
