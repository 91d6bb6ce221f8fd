<%@ Application Inherits="TelerikMvcDemo.MvcApplication" Language="C#" %>
