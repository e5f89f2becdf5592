/*
 * Runs the Flent and Fluent versions of the circus, improved circus, validator and drawing board
 * demos and prints one console line per run. The unqualified Circus, ImprovedCircus,
 * CustomerValidator and DrawingBoard names are resolved through the enclosing Fluent.Demo
 * namespace, while the Flent ones go through the aliases. Each run builds its own objects, so no
 * state is shared between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlentCircus = Flent.Demo.Circus;
using FlentImprovedCircus = Flent.Demo.ImprovedCircus;
using FlentValidator = Flent.Demo.CustomerValidator;
using FlentDrawing = Flent.Demo.DrawingBoard;

namespace Fluent.Demo.Example
{
    /// <summary>
    /// Runs each of the four pieces of both libraries once and prints what came back.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var flentCircus = new FlentCircus.CircusPerformer();
            flentCircus.StartShow().MonkeysPlay().ElephantsPlay().TogetherPlay().EndShow();
            Print("Flent Circus", flentCircus.PlayedItem);

            var fluentCircus = new Circus.CircusPerformer();
            fluentCircus.StartShow().MonkeysPlay().ElephantsPlay().TogetherPlay().EndShow();
            Print("Fluent Circus", fluentCircus.PlayedItem);

            FlentImprovedCircus.Performer flentPerformer = new FlentImprovedCircus.CircusPerfomer();
            flentPerformer.StartShow().MonkeysPlay().ElephantsPlay().TogetherPlay();
            // EndShow is called on the performer, not at the end of the chain, which is how the
            // tests also drive this version.
            flentPerformer.EndShow();
            Print("Flent ImprovedCircus", flentPerformer.PlayedItem);

            ImprovedCircus.Performer fluentPerformer = new ImprovedCircus.CircusPerformer();
            fluentPerformer.StartShow().MonkeysPlay().ElephantsPlay().TogetherPlay().EndShow();
            // In this version the played acts are read through CircusPlayer rather than from the
            // performer itself.
            Print("Fluent ImprovedCircus", fluentPerformer.CircusPlayer.PlayedItem);

            var member = new Member { Name = "Ann", Email = string.Empty };
            var shop = new Shop { Name = "Corner Shop" };
            // Any value that is not a string becomes null under the cast and so counts as empty.
            Func<object, bool> notEmpty = value => !string.IsNullOrEmpty(value as string);

            // OnCondition must be set before Validate; the tests show that without it nothing is
            // reported.
            var flentValidator = new FlentValidator.Validator<string>()
                .MapPath(
                    FlentValidator.Path.For(member).Property(x => x.Name),
                    FlentValidator.Path.For(member).Property(x => x.Email),
                    FlentValidator.Path.For(shop).Property(x => x.Name))
                .OnCondition(notEmpty);
            flentValidator.Validate();
            // Going by the tests, only Member.Email fails here, since Name and the shop's Name are
            // filled in.
            Print("Flent CustomerValidator", flentValidator.Result().Select(x => x.ModelType.Name + "." + x.Name));

            var fluentValidator = new CustomerValidator.Validator<string>()
                .MapPath(
                    CustomerValidator.Path.For(member).Property(x => x.Name),
                    CustomerValidator.Path.For(member).Property(x => x.Email),
                    CustomerValidator.Path.For(shop).Property(x => x.Name))
                .OnCondition(notEmpty);
            fluentValidator.Validate();
            Print("Fluent CustomerValidator", fluentValidator.Result().Select(x => x.ModelType.Name + "." + x.Name));

            var flentCanvas = new FlentDrawing.Canvas();
            flentCanvas.DrawPig(new FlentDrawing.Circle(), new FlentDrawing.Rectangle());
            flentCanvas.DrawDog(new FlentDrawing.Circle(), new FlentDrawing.Rectangle());
            // Each drawing clears the canvas, so this prints the dog's parts, Circle and
            // Rectangle, not the pig's.
            Print("Flent DrawingBoard", flentCanvas.History.Select(x => x.Name));

            var fluentCanvas = new DrawingBoard.Canvas();
            fluentCanvas.DrawPig(new DrawingBoard.Circle(), new DrawingBoard.Rectangle());
            fluentCanvas.DrawDog(new DrawingBoard.Circle(), new DrawingBoard.Rectangle());
            Print("Fluent DrawingBoard", fluentCanvas.History.Select(x => x.Name));
        }

        static void Print(string piece, IEnumerable<string> items)
        {
            // An empty sequence prints just the label, for example "Flent DrawingBoard: ".
            Console.WriteLine(piece + ": " + string.Join(", ", items));
        }
    }

    public class Member
    {
        public string Name { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// Shop has no Email, so only its Name is mapped above.
    /// </summary>
    public class Shop
    {
        public string Name { get; set; }
    }
}
