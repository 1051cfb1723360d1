/*
 * Attribute carrying a single flag, useGetPropertyFunction, which defaults to false.
 */
using System;

public class AppDataModelOptionAttribute : Attribute
{
	
	public bool useGetPropertyFunction = false;
}
